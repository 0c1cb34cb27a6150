/*
 * Keeps nine patch objects laid out as a 3 by 3 grid around whichever patch was just entered.
 * OnTriggerEnter runs when this object's collider meets a collider named Cube. It reads the name
 * of that collider's parent to learn which of p1 to p9 was entered. It then moves the other eight
 * patches into the eight cells around it, 998 units apart in x and 677 units apart in z. The
 * entered patch itself is not moved, so the grid recentres on it. Start and Update are empty, so
 * all the work happens in the trigger callback.
 */
using UnityEngine;

public class newpatchtest : MonoBehaviour {

    //prototyping new patch teleportation
    public GameObject p1;
    /// <summary>
    /// All nine fields must be assigned, and each must be the GameObject whose name matches its
    /// field name. A branch is picked by the parent's name string but moves the fields, so a
    /// mismatch would send patches to the wrong cells.
    /// </summary>
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;
    public GameObject p5;
    public GameObject p6;
    public GameObject p7;
    public GameObject p8;
    public GameObject p9;

    /// <summary>
    /// Scratch copy of the entered patch's position. Each branch overwrites all three values before
    /// using them, so nothing carries over from one trigger to the next.
    /// </summary>
    float checkx;
    float checky;
    float checkz;



    // Use this for initialization
    void Start () {
	}
    //end start

    void OnTriggerEnter(Collider other) {
        // Only a collider named exactly Cube counts, and its parent is treated as the patch. A
        // Cube must therefore sit as a child of one of p1 to p9 for any branch below to run.
        if (other.gameObject.name == "Cube") {
            // The nine checks are separate ifs rather than else-ifs, but a parent has only one
            // name, so at most one branch runs per trigger. Each branch moves exactly the eight
            // patches other than the entered one.
            if (other.transform.parent.gameObject.name == "p1") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                // Every branch uses the same offsets. Two cells share the entered patch's column
                // at z + 677 and z - 677, and the columns at x - 998 and x + 998 each get three
                // cells at z - 677, z and z + 677. Example: entering p1 at (1000, 4, 2000) puts p2
                // at (1000, 4, 2677), p4 at (2, 4, 1323) and p8 at (1998, 4, 2000). The y value is
                // copied unchanged, so every moved patch takes the entered patch's height.
                p2.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p3.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p4.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p5.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p6.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p7.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p8.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p9.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
            // Same eight offsets as the p1 branch; only which patch lands in which cell changes.
            // Here p1 takes the x + 998, z + 677 corner, which p9 takes when p1 is entered.
            if (other.transform.parent.gameObject.name == "p2") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                p3.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p4.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p5.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p6.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p7.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p8.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p9.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p1.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
            // Entering p3 puts p2 at z + 677 and p1 at z - 677 in the same column. The side
            // columns are filled exactly as in the p1 branch.
            if (other.transform.parent.gameObject.name == "p3") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                p2.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p1.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p4.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p5.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p6.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p7.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p8.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p9.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
            // For p4, the x - 998 column holds p1, p2 and p3 and the x + 998 column holds p7, p8
            // and p9. p5 and p6 fill the two cells in p4's own column.
            if (other.transform.parent.gameObject.name == "p4") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                p5.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p6.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p1.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p2.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p3.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p7.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p8.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p9.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
            // Entering p5 uses the same side columns as the p4 branch, with p6 above at z + 677
            // and p4 below at z - 677.
            if (other.transform.parent.gameObject.name == "p5") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                p6.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p4.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p1.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p2.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p3.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p7.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p8.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p9.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
            // For p6, the x - 998 column holds p4, p5 and p9 and the x + 998 column holds p1, p2
            // and p3. p7 and p8 fill p6's own column.
            if (other.transform.parent.gameObject.name == "p6") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                p7.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p8.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p4.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p5.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p9.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p1.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p2.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p3.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
            // For p7, the x - 998 column holds p1, p2 and p3 and the x + 998 column holds p4, p5
            // and p6. p8 and p9 fill p7's own column.
            if (other.transform.parent.gameObject.name == "p7") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                p8.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p9.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p1.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p2.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p3.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p4.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p5.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p6.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
            // Entering p8 uses the same side columns as the p7 branch, with p9 at z + 677 and p7
            // at z - 677.
            if (other.transform.parent.gameObject.name == "p8") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                p9.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p7.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p1.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p2.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p3.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p4.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p5.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p6.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
            // Entering p9 also uses the p7 side columns, with p8 at z + 677 and p7 at z - 677.
            if (other.transform.parent.gameObject.name == "p9") {
                checkx = other.transform.parent.position.x;
                checky = other.transform.parent.position.y;
                checkz = other.transform.parent.position.z;
                p8.transform.position = new Vector3(checkx +0, checky+0, checkz + 677);
                p7.transform.position = new Vector3(checkx +0, checky+0, checkz - 677);
                p1.transform.position = new Vector3(checkx -998, checky+0, checkz - 677);
                p2.transform.position = new Vector3(checkx -998, checky+0, checkz +0);
                p3.transform.position = new Vector3(checkx -998, checky+0, checkz + 677);
                p4.transform.position = new Vector3(checkx +998, checky+0, checkz - 677);
                p5.transform.position = new Vector3(checkx +998, checky+0, checkz);
                p6.transform.position = new Vector3(checkx +998, checky+0, checkz + 677);
            }
        }
    }
    //end OnTriggerEnter

    // Update is called once per frame
    void Update () {
	
	}
    //end update
}
