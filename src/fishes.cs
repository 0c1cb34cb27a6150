/*
 * Shows a random number of objects from an array. Once more than ten seconds have accumulated, it
 * hides all of them and shows a fresh random count.
 */
using UnityEngine;

public class fishes : MonoBehaviour
{

    float counter;
    public GameObject[] machliyan;
    bool done;
    // Use this for initialization
    void Start()
    {
        // With int bounds the upper bound is excluded, so val is 1 to 5 and the first val entries
        // are shown.
        int val = Random.Range(1, 6);
        for (int i = 0; i < val; i++)
        {
            machliyan[i].SetActive(true);
        }

    }

    // Update is called once per frame
    void Update()
    {

        counter += Time.deltaTime;
        if (counter > 10)
        {
            for (int i = 0; i < machliyan.Length; i++)
            {
                machliyan[i].SetActive(false);
            }
            done = true;
        }

        if (done)
        {

            int val = Random.Range(1, 6);
            for (int i = 0; i < val; i++)
            {
                machliyan[i].SetActive(true);
            }

            counter = 0;
            done = false;
        }

    }
}
