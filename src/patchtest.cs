/*
 * Moves four patch objects next to the patch that owns a trigger marker this object has just
 * entered. OnTriggerEnter matches the marker's name against north, south, east, west and the four
 * diagonal names, and each diagonal also accepts the same name with a trailing 1. It deactivates
 * the marker and reads the marker's parent name to find which of p1 to p4 owns it. The other three
 * patches are then placed beside that parent, one step being 998 in x and 675 in z, with y always
 * written as 0. Start and Update are empty, so the trigger callback is the whole behaviour.
 */
using UnityEngine;

public class patchtest : MonoBehaviour {

    float ndist;
    float sdist;
    float edist;
    float wdist;
    /// <summary>
    /// The float x locals declared inside each branch below hide this field, so the branches never
    /// read or write it.
    /// </summary>
    float x;

    //loading new patches
    bool bnorth;
    bool bsouth;
    bool beast;
    bool bwest;

    //patches
    public GameObject p1;
    /// <summary>
    /// p1 to p4 must be assigned and must be the GameObjects actually named p1 to p4. A branch is
    /// chosen by the marker parent's name string, but it moves the fields.
    /// </summary>
    public GameObject p2;
    public GameObject p3;
    public GameObject p4;

    // Use this for initialization
    void Start () {

	}
    //end start

    // Update is called once per frame
    void Update () {

	}
    //end update

    void OnTriggerEnter(Collider other) {

        // The marker name decides the layout. north places the three other patches in the column
        // at x + 998, south in the column at x - 998, east in the row at z - 675 and west in the
        // row at z + 675. Each line of three is centred on the parent. The marker names are all
        // different, so at most one of these blocks runs per trigger.
        if (other.gameObject.name == "north") {

            // Deactivating the marker before reading its parent means it raises no further trigger
            // events until something reactivates it. If the parent is not named p1 to p4, the
            // marker is still turned off but no patch moves.
            other.gameObject.SetActive(false);

            //init, patch 1 stuff
            if (other.transform.parent.name == "p1") {
                // Worked example: a north marker under p1 at (0, 3, 0) sends p2 to (998, 0, -675),
                // p3 to (998, 0, 0) and p4 to (998, 0, 675). The parent's y of 3 is dropped
                // because y is written as 0.
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z-675);
                p3.transform.position = new Vector3(x+998, 0, z);
                p4.transform.position = new Vector3(x+998, 0, z+675);

            } else if (other.transform.parent.name == "p2") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x+998, 0, z-675);
                p3.transform.position = new Vector3(x+998, 0, z);
                p4.transform.position = new Vector3(x+998, 0, z+675);

            } else if (other.transform.parent.name == "p3") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x+998, 0, z-675);
                p2.transform.position = new Vector3(x+998, 0, z);
                p4.transform.position = new Vector3(x+998, 0, z+675);

            } else if (other.transform.parent.name == "p4") {
                // When p4 owns the marker, p1 and p2 trade places compared with the p1 branch: p1
                // takes z - 675 and p2 takes z + 675, while p3 stays in the middle.
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x+998, 0, z-675);
                p3.transform.position = new Vector3(x+998, 0, z);
                p2.transform.position = new Vector3(x+998, 0, z+675);

            }
            //end init stuff

        }

        //start of edge stuff
        if (other.gameObject.name == "northwest" || other.gameObject.name == "northwest1") {

            // Diagonal markers fill a 2 by 2 block with the parent in one corner. For northwest or
            // northwest1, the block extends toward x + 998 and z + 675.
            other.gameObject.SetActive(false);

            //init, patch 1 stuff
            if (other.transform.parent.name == "p1") {
                // Example: parent p1 at (0, 0, 0) gives p2 (998, 0, 0), p3 (0, 0, 675) and p4
                // (998, 0, 675). The patch placed in the parent's own column is always the one at
                // z + 675.
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z);
                p3.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x+998, 0, z+675);

            } else if (other.transform.parent.name == "p2") {
                // When p2 owns the marker, p1 moves into the x + 998, z cell that p2 takes when p1
                // owns it. p3 and p4 keep their usual cells.
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x+998, 0, z);
                p3.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x+998, 0, z+675);

            } else if (other.transform.parent.name == "p3") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z);
                p1.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x+998, 0, z+675);

            } else if (other.transform.parent.name == "p4") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z);
                p3.transform.position = new Vector3(x, 0, z+675);
                p1.transform.position = new Vector3(x+998, 0, z+675);

            }
            other.gameObject.SetActive(false);
            //end init stuff
        }

        if (other.gameObject.name == "northeast" || other.gameObject.name == "northeast1") {

            // northeast or northeast1 fills the 2 by 2 block toward x + 998 and z - 675.
            other.gameObject.SetActive(false);

            //init, patch 1 stuff
            if (other.transform.parent.name == "p1") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z);
                // Only the z sign differs from the northwest block: the patch in the parent's own
                // column goes to z - 675, and the corner patch goes to x + 998, z - 675.
                p3.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x+998, 0, z-675);

            } else if (other.transform.parent.name == "p2") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x+998, 0, z);
                p3.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x+998, 0, z-675);

            } else if (other.transform.parent.name == "p3") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z);
                p1.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x+998, 0, z-675);

            } else if (other.transform.parent.name == "p4") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z);
                p3.transform.position = new Vector3(x, 0, z-675);
                p1.transform.position = new Vector3(x+998, 0, z-675);

            }
            other.gameObject.SetActive(false);
            //end init stuff
        }

        if (other.gameObject.name == "south") {

            // south mirrors north, putting the three other patches in the column at x - 998
            // instead of x + 998.
            other.gameObject.SetActive(false);

            //init, patch 1 stuff
            if (other.transform.parent.name == "p1") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                // Example: a south marker under p1 at (2000, 0, 1000) sends p2 to (1002, 0, 325),
                // p3 to (1002, 0, 1000) and p4 to (1002, 0, 1675).
                p2.transform.position = new Vector3(x-998, 0, z-675);
                p3.transform.position = new Vector3(x-998, 0, z);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p2") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x-998, 0, z-675);
                p3.transform.position = new Vector3(x-998, 0, z);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p3") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x-998, 0, z-675);
                p2.transform.position = new Vector3(x-998, 0, z);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p4") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x-998, 0, z-675);
                p3.transform.position = new Vector3(x-998, 0, z);
                p2.transform.position = new Vector3(x-998, 0, z+675);

            }
            //end init stuff
            other.gameObject.SetActive(false);
        }
        //end south stuff

        if (other.gameObject.name == "southwest" || other.gameObject.name == "southwest1") {

            // southwest or southwest1 fills the 2 by 2 block toward x - 998 and z + 675, mirroring
            // northwest along x.
            other.gameObject.SetActive(false);
            if (other.transform.parent.name == "p1") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x-998, 0, z);
                p3.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p2") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x-998, 0, z);
                p3.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p3") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x-998, 0, z);
                p1.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p4") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x-998, 0, z);
                p3.transform.position = new Vector3(x, 0, z+675);
                p1.transform.position = new Vector3(x-998, 0, z+675);

            }
            other.gameObject.SetActive(false);
        }

        // southeast or southeast1 fills the 2 by 2 block toward x - 998 and z - 675, mirroring
        // northeast along x.
        if (other.gameObject.name == "southeast" || other.gameObject.name == "southeast1") {

            other.gameObject.SetActive(false);
            if (other.transform.parent.name == "p1") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x-998, 0, z);
                // Example: parent p1 at (1000, 0, 1000) gives p2 (2, 0, 1000), p3 (1000, 0, 325)
                // and p4 (2, 0, 325).
                p3.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x-998, 0, z-675);

            } else if (other.transform.parent.name == "p2") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x-998, 0, z);
                p3.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x-998, 0, z-675);

            } else if (other.transform.parent.name == "p3") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x-998, 0, z);
                p1.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x-998, 0, z-675);

            } else if (other.transform.parent.name == "p4") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x-998, 0, z);
                p3.transform.position = new Vector3(x, 0, z-675);
                p1.transform.position = new Vector3(x-998, 0, z-675);

            }
            other.gameObject.SetActive(false);
        }

        if (other.gameObject.name == "east") {

            // east lays the three other patches in a row at z - 675, spanning x + 998, x and x -
            // 998.
            other.gameObject.SetActive(false);

            //init, patch 1 stuff
            if (other.transform.parent.name == "p1") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z-675);
                p3.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x-998, 0, z-675);

            } else if (other.transform.parent.name == "p2") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x+998, 0, z-675);
                p3.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x-998, 0, z-675);

            } else if (other.transform.parent.name == "p3") {
                // Example: an east marker under p3 at (0, 0, 0) sends p2 to (998, 0, -675), p1 to
                // (0, 0, -675) and p4 to (-998, 0, -675).
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z-675);
                p1.transform.position = new Vector3(x, 0, z-675);
                p4.transform.position = new Vector3(x-998, 0, z-675);

            } else if (other.transform.parent.name == "p4") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z-675);
                p3.transform.position = new Vector3(x, 0, z-675);
                p1.transform.position = new Vector3(x-998, 0, z-675);

            }
            //end init stuff
            other.gameObject.SetActive(false);
        }
        //end east stuff

        if (other.gameObject.name == "west") {

            // west uses the same three x cells as east but in the row at z + 675.
            other.gameObject.SetActive(false);

            //init, patch 1 stuff
            if (other.transform.parent.name == "p1") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z+675);
                p3.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p2") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p1.transform.position = new Vector3(x+998, 0, z+675);
                p3.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p3") {
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z+675);
                p1.transform.position = new Vector3(x, 0, z+675);
                p4.transform.position = new Vector3(x-998, 0, z+675);

            } else if (other.transform.parent.name == "p4") {
                // When p4 owns the marker, p1 takes the x - 998 end of the row, which p4 fills
                // when any other patch owns it.
                float x = other.transform.parent.position.x;
                float z = other.transform.parent.position.z;
                p2.transform.position = new Vector3(x+998, 0, z+675);
                p3.transform.position = new Vector3(x, 0, z+675);
                p1.transform.position = new Vector3(x-998, 0, z+675);

            }
            //end init stuff
            other.gameObject.SetActive(false);
        }
        //end west stuff


    }
    //end onTRiggerEnter
}
