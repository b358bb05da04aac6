/*
 * Restyles three model parts from a style number and a color name. Each frame, Update copies snumb
 * and colorvalue from the styles component on the object named "stylecolor", but only while the
 * object named "sty" has a y position of exactly 1. change() then wraps snumb into 1..7, copies
 * the matching helmet and metal materials onto fixed material slots of the helmet, steer and body,
 * and finally tints those slots by colorvalue. helmet, steer and body must be assigned before
 * change() runs; setstyle assigns them and then calls it.
 */
using UnityEngine;

public class motostyle : MonoBehaviour {

    /// <summary>
    /// Parts whose materials change() rewrites; the helmet needs a SkinnedMeshRenderer with at
    /// least one material, steer a MeshRenderer with at least two, body a MeshRenderer with at
    /// least three.
    /// </summary>
    public GameObject body;
    public GameObject steer;
    public GameObject helmet;

    /// <summary>
    /// Color name read by change(); only green, white, blue, gray, red and yellow tint anything,
    /// and any other value or null leaves the copied colors.
    /// </summary>
    public string colorvalue;
    /// <summary>
    /// Style number; change() wraps it into 1..7 before choosing a material pair.
    /// </summary>
    public int snumb;

    /// <summary>
    /// Source materials for styles 1 to 7; their properties are copied into the parts, the assets
    /// themselves are never assigned.
    /// </summary>
    public Material metal1;
    public Material metal2;
    public Material metal3;
	public Material metal4;
    public Material metal5;
    public Material metal6;
    public Material metal7;



    //mhelm
    public Material helmmetal1;
    public Material helmmetal2;
    public Material helmmetal3;
    public Material helmmetal4;
    public Material helmmetal5;
    public Material helmmetal6;
    public Material helmmetal7;
    /// <summary>
    /// Object last found as "stylecolor"; reassigned by Update whenever the y test passes.
    /// </summary>
    public GameObject own;

	public bool ismenu;


	/// <summary>
	/// Only pulls values; nothing is redrawn until change() is called again.
	/// </summary>
	void Update () {

		// Exact float comparison: the copy happens only on frames where y equals 1 with no
		// tolerance.
		if(GameObject.Find("sty").transform.position.y==1){
			own = GameObject.Find("stylecolor");
			snumb = own.GetComponent<styles>().snumb;
			colorvalue= own.GetComponent<styles>().colorvalue;
		}
	        
	}

	public void change(){


	// Wraps past either end: 8 becomes 1 and 0 becomes 7; any value above 7 becomes 1 and any
	// below 1 becomes 7, so 12 gives 1 and -3 gives 7.
	if (snumb > 7)
		{
		snumb = 1;
		}

		if (snumb < 1)
		{
		snumb = 7;
		}


            // Slots are helmet materials[0], steer materials[1], body materials[2]; reading
            // .materials works on per-renderer instances, so the shared material assets stay
            // unchanged.
            if (snumb == 1)
            {

                helmet.GetComponent<SkinnedMeshRenderer>().materials[0].CopyPropertiesFromMaterial(helmmetal1);
                steer.GetComponent<MeshRenderer>().materials[1].CopyPropertiesFromMaterial(metal1);
                body.GetComponent<MeshRenderer>().materials[2].CopyPropertiesFromMaterial(metal1);

            }

            if (snumb == 2)
            {
                helmet.GetComponent<SkinnedMeshRenderer>().materials[0].CopyPropertiesFromMaterial(helmmetal2);
                steer.GetComponent<MeshRenderer>().materials[1].CopyPropertiesFromMaterial(metal2);
                body.GetComponent<MeshRenderer>().materials[2].CopyPropertiesFromMaterial(metal2);

            }

            if (snumb == 3)
            {
                helmet.GetComponent<SkinnedMeshRenderer>().materials[0].CopyPropertiesFromMaterial(helmmetal3);
                steer.GetComponent<MeshRenderer>().materials[1].CopyPropertiesFromMaterial(metal3);
                body.GetComponent<MeshRenderer>().materials[2].CopyPropertiesFromMaterial(metal3);

            }

			if (snumb == 4)
			{

				helmet.GetComponent<SkinnedMeshRenderer>().materials[0].CopyPropertiesFromMaterial(helmmetal4);
				steer.GetComponent<MeshRenderer>().materials[1].CopyPropertiesFromMaterial(metal4);
				body.GetComponent<MeshRenderer>().materials[2].CopyPropertiesFromMaterial(metal4);
			}

			if (snumb == 5)
			{

			helmet.GetComponent<SkinnedMeshRenderer>().materials[0].CopyPropertiesFromMaterial(helmmetal5);
			steer.GetComponent<MeshRenderer>().materials[1].CopyPropertiesFromMaterial(metal5);
			body.GetComponent<MeshRenderer>().materials[2].CopyPropertiesFromMaterial(metal5);
			}

			if (snumb == 6)
			{

				helmet.GetComponent<SkinnedMeshRenderer>().materials[0].CopyPropertiesFromMaterial(helmmetal6);
				steer.GetComponent<MeshRenderer>().materials[1].CopyPropertiesFromMaterial(metal6);
				body.GetComponent<MeshRenderer>().materials[2].CopyPropertiesFromMaterial(metal6);
			}

			if (snumb == 7)
			{

			helmet.GetComponent<SkinnedMeshRenderer>().materials[0].CopyPropertiesFromMaterial(helmmetal7);
			steer.GetComponent<MeshRenderer>().materials[1].CopyPropertiesFromMaterial(metal7);
			body.GetComponent<MeshRenderer>().materials[2].CopyPropertiesFromMaterial(metal7);
			}




            // Tinting comes after the copy because CopyPropertiesFromMaterial also copies the
            // color, which would replace a tint set earlier.
            if (colorvalue == "green")
            {

          helmet.GetComponent<SkinnedMeshRenderer>().materials[0].color = Color.green;
            steer.GetComponent<MeshRenderer>().materials[1].color = Color.green;
            body.GetComponent<MeshRenderer>().materials[2].color = Color.green;
            }

            // The name "white" applies Color.magenta.
            if (colorvalue == "white")
            {

         helmet.GetComponent<SkinnedMeshRenderer>().materials[0].color = Color.magenta;
            steer.GetComponent<MeshRenderer>().materials[1].color = Color.magenta;
            body.GetComponent<MeshRenderer>().materials[2].color = Color.magenta;
            }

            if (colorvalue == "blue")
            {

          helmet.GetComponent<SkinnedMeshRenderer>().materials[0].color = Color.blue;
            steer.GetComponent<MeshRenderer>().materials[1].color = Color.blue;
            body.GetComponent<MeshRenderer>().materials[2].color = Color.blue;
            }

            // The name "gray" applies Color.cyan.
            if (colorvalue == "gray")
            {

          helmet.GetComponent<SkinnedMeshRenderer>().materials[0].color = Color.cyan;
            steer.GetComponent<MeshRenderer>().materials[1].color = Color.cyan;
            body.GetComponent<MeshRenderer>().materials[2].color = Color.cyan;
            }

            if (colorvalue == "red")
            {

     helmet.GetComponent<SkinnedMeshRenderer>().materials[0].color = Color.red;
            steer.GetComponent<MeshRenderer>().materials[1].color = Color.red;
            body.GetComponent<MeshRenderer>().materials[2].color = Color.red;
            }

            if (colorvalue == "yellow")
            {

          helmet.GetComponent<SkinnedMeshRenderer>().materials[0].color = Color.yellow;
            steer.GetComponent<MeshRenderer>().materials[1].color = Color.yellow;
            body.GetComponent<MeshRenderer>().materials[2].color = Color.yellow;
            }



    }
}
