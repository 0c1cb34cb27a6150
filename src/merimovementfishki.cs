using UnityEngine;

//object
public class merimovementfishki : MonoBehaviour {

    //choose positive or negative
    public bool positive;

    //choose axis
    public bool x;
    /// <summary>
    /// Only the first true flag of x, y, z is used, in that order; with none set the object moves
    /// along z.
    /// </summary>
    public bool y;
    public bool z;

    //choose speed
    public float speed;

    //private var, dont need to touch
    private float direction;

    //reset position if needed
    public Transform pos;

    void Start() {
        //positive direction
        if (positive == true) {
            // Direction sign multiplies the step, so speed itself stays a magnitude; a negative
            // speed flips the chosen direction again.
            direction = 1;
        } else {
        //negative direction
            direction = -1;
        }
    }

    //reset to start position when enabled
    void OnEnable() {
        // Needs pos assigned in the inspector; it runs before Start, so the reset happens even on
        // the very first enable.
        gameObject.transform.position = pos.position;
    }


    //move
    void Update() {
        //move x
        if (x == true) {
            // Translate moves in the object's own local axes, so a rotated creature swims along
            // its turned axis, at speed units per second.
            transform.Translate(direction * Time.deltaTime * speed, 0, 0);
        } else if (y == true) {
        //move y
            transform.Translate(0, direction * Time.deltaTime * speed, 0);
        } else {
        //move z
            transform.Translate(0, 0, direction * Time.deltaTime * speed);
        }
    } //update
}
