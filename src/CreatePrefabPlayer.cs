/*
 * Dresses and shapes a character rig from values saved in PlayerPrefs. CreatePlayerFunc picks a
 * key set by code: 99 for your own character, 101 for player one from Player1 keys and 100 for
 * player two from Enemy keys. It loads cloth, normal map, tattoo and skin textures from Resources,
 * toggles hair and beard objects, sets body blend shapes and colors hair through ColorSwitchFunc.
 * Hair color passes through two shared fields: a caller writes ColorSwitchString, calls
 * ColorSwitchFunc, then reads HairColorSetup, so that order must be kept.
 */
using UnityEngine;

//MARK: - Create Character Prefab At Start

public class CreatePrefabPlayer : MonoBehaviour
{
    // Character Textures
    public Texture[] NormalTextures;

    public string[] PlayerNamesList;

    public float[] PowerF;

    //HairNBeard
    public GameObject[] Player1Hair;

    /// <summary>
    /// Both hair arrays are indexed by the stored hair style, with index 0 meaning none; null slots
    /// are allowed because the loops below skip them, but a chosen index must hold an object.
    /// </summary>
    public GameObject[] Player2Hair;

    /// <summary>
    /// The beard arrays use the same indexing: 0 means no beard and is never activated.
    /// </summary>
    public GameObject[] Player1Beard;
    public GameObject[] Player2Beard;









    /// <summary>
    /// On each body mesh, material 0 takes the cloth texture and material 1 takes the normal map,
    /// tattoo overlay and skin; each mesh needs a SkinnedMeshRenderer with blend shapes 5 (fat), 6
    /// (muscle) and 7 (slim).
    /// </summary>
    public GameObject PLayer1Mesh;
    public GameObject PLayer2Mesh;

    public GameObject Player1;
    public GameObject Player2;

    int Player1Selected;
    int Player2Selected;

    /// <summary>
    /// When true, code 99 leaves your hair and beard hidden and skips your saved body shape
    /// weights.
    /// </summary>
    public bool TrainingBool;

    public bool YourPlayerOnStart;

    //Hair Colors

    int ColorSwitchInt;
    /// <summary>
    /// Input to ColorSwitchFunc; it accepts the numeric strings 1 to 10 or color names.
    /// </summary>
    string ColorSwitchString;
    /// <summary>
    /// Output of ColorSwitchFunc; it keeps its previous value when the input string is not
    /// recognised.
    /// </summary>
    Color HairColorSetup;


    /// <summary>
    /// Builds your own character with code 99 only when YourPlayerOnStart is set; otherwise nothing
    /// is built here.
    /// </summary>
    void Start ()
    {
        if (YourPlayerOnStart)
        {
            CreatePlayerFunc(99, true, "");
        }
	}

    public void CreatePlayerFunc (int CreatePlayerInt, bool Player1Bool, string PlayerName)
    {
        // Each code acts only for its matching side: 101 and 99 need Player1Bool true and 100
        // needs it false. A mismatched call does nothing, and any other code just prints an error.
        switch (CreatePlayerInt)
        {

            //Player Number 1
            case 101:
                if (Player1Bool == true)
                {
                    //SetCloth
                    string NameCloth = PlayerPrefs.GetString("Player1Cloth");
                    // Resources.Load returns null for a missing name, so an unknown stored cloth
                    // name sets a null texture.
                    Texture tClothText = Resources.Load("Cloth/" + NameCloth) as Texture;
                    PLayer1Mesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", tClothText);

                    //Set Normals
                    if (PlayerPrefs.GetFloat("Player1Fat") < 50)
                    {
                        // Light bodies use the stored definition map, with 0 mapped to 1:
                        // definition 0 loads Normals/BodyNormal1, and definition 3 loads
                        // BodyNormal3.
                        int NumNormals = PlayerPrefs.GetInt("Player1Definition");
                        if (NumNormals == 0)
                        {
                            NumNormals = 1;
                        }

                        Texture tNormalText = Resources.Load("Normals/BodyNormal" + NumNormals) as Texture;
                        PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", tNormalText);
                    }
                    else
                    {
                        // A fat value of 50 or more ignores the definition and uses
                        // NormalTextures[3], which the array must contain.
                        PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTextures[3]);
                    }

                    //SetTattoos
                    Texture tTattoos = Resources.Load("Tattoos/Tattoo0") as Texture;
                    // Player one from stored keys always gets Tattoo0; only code 99 reads a saved
                    // tattoo index.
                    PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_Overlay2", tTattoos);

                    //SetSkin
                    PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_DiffuseBase", Resources.Load("Skins/" + PlayerPrefs.GetString("Player1Skin")) as Texture);

                    //Hair and Beard
                    ColorSwitchString = PlayerPrefs.GetString("Player1HairColor");
                    // Computes the hair color now; it is applied below only if a hair style is
                    // set.
                    ColorSwitchFunc();

                    // Hide every hair and beard first, so a previously shown style does not stay
                    // visible.
                    for (int i = 0; i < Player1Hair.Length; i++)
                    {
                        if (Player1Hair[i] != null)
                        {
                            Player1Hair[i].SetActive(false);
                        }
                    }
                    for (int i = 0; i < Player1Beard.Length; i++)
                    {
                        if (Player1Beard[i] != null)
                        {
                            Player1Beard[i].SetActive(false);
                        }
                    }

                    if (PlayerPrefs.GetInt("Player1Hair") != 0)
                    {
                        // The stored index must lie inside Player1Hair and point to an object; a
                        // larger value throws IndexOutOfRangeException.
                        Player1Hair[PlayerPrefs.GetInt("Player1Hair")].SetActive(true);
                        Debug.Log("HAIR ENEMY: " + PlayerPrefs.GetInt("PlayerHair").ToString());
                        Player1Hair[PlayerPrefs.GetInt("Player1Hair")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                    }

                    // Weights are written exactly as stored, with no clamping here.
                    PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("Player1Fat"));
                    PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("Player1Muscle"));
                    PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("Player1Slim"));

                    if (PlayerPrefs.GetInt("Player1Beard") != 0)
                    {
                        Player1Beard[PlayerPrefs.GetInt("Player1Beard")].SetActive(true);
                        // The beard recomputes HairColorSetup after the hair has already used it,
                        // so hair and beard can differ in color.
                        ColorSwitchString = PlayerPrefs.GetString("Player1BeardColor");
                        ColorSwitchFunc();
                        Player1Beard[PlayerPrefs.GetInt("Player1Beard")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                    }
                }
                break;

            //Player Number 2
            case 100:
                // Player two mirrors the player-one branch but reads the Enemy keys and targets
                // PLayer2Mesh and the Player2 arrays.
                if (Player1Bool == false)
                {
                    //SetTattoos
                    Texture tTattoos = Resources.Load("Tattoos/Tattoo0") as Texture;
                    PLayer2Mesh.GetComponent<Renderer>().materials[1].SetTexture("_Overlay2", tTattoos);

                    //SetCloth
                    string NameCloth = PlayerPrefs.GetString("EnemyCloth");
                    Texture tClothText = Resources.Load("Cloth/" + NameCloth) as Texture;
                    PLayer2Mesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", tClothText);

                    //Set Normals
                    if (PlayerPrefs.GetFloat("EnemyFat") < 50)
                    {
                        // Same 0-to-1 mapping as for player one.
                        int NumNormals = PlayerPrefs.GetInt("EnemyDefinition");
                        if(NumNormals == 0)
                        {
                            NumNormals = 1;
                        }

                        Texture tNormalText = Resources.Load("Normals/BodyNormal" + NumNormals) as Texture;
                        PLayer2Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", tNormalText);
                    }
                    else
                    {
                        PLayer2Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTextures[3]);
                    }

                    //SetSkin
                    PLayer2Mesh.GetComponent<Renderer>().materials[1].SetTexture("_DiffuseBase", Resources.Load("Skins/" + PlayerPrefs.GetString("EnemySkin")) as Texture); 

                    //Hair and Beard
                    ColorSwitchString = PlayerPrefs.GetString("EnemyHairColor");
                    ColorSwitchFunc();

                    // Same hide-then-show pattern as for player one.
                    for (int i = 0; i < Player2Hair.Length; i++)
                    {
                        if (Player2Hair[i] != null)
                        {
                            Player2Hair[i].SetActive(false);
                        }
                    }
                    for (int i = 0; i < Player2Beard.Length; i++)
                    {
                        if (Player2Beard[i] != null)
                        {
                            Player2Beard[i].SetActive(false);
                        }
                    }

                    // Enemy hair is activated only for a nonzero index, which must lie within
                    // Player2Hair.
                    if (PlayerPrefs.GetInt("EnemyHair")!= 0)
                    {
                        Player2Hair[PlayerPrefs.GetInt("EnemyHair")].SetActive(true);
                        Debug.Log("HAIR ENEMY: " + PlayerPrefs.GetInt("EnemyHair").ToString());
                        Player2Hair[PlayerPrefs.GetInt("EnemyHair")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                    }

                    PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("EnemyFat"));
                    PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("EnemyMuscle"));
                    PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("EnemySlim"));

                    if (PlayerPrefs.GetInt("EnemyBeard") != 0)
                    {
                        // The beard color is computed after activation and overwrites the hair
                        // color in HairColorSetup.
                        Player2Beard[PlayerPrefs.GetInt("EnemyBeard")].SetActive(true);
                        ColorSwitchString = PlayerPrefs.GetString("EnemyBeardColor");
                        ColorSwitchFunc();
                        Player2Beard[PlayerPrefs.GetInt("EnemyBeard")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                    }
                }
                break;

            //PlayerOnStart
            case 99:
                //Player One (You)
                if (Player1Bool == true)
                {
                    //SetTattoos
                    int NumTat = PlayerPrefs.GetInt("Tattoos");
                    // Your tattoo comes from the Tattoos index, e.g. 2 loads Tattoos/Tattoo2; an
                    // unset key reads 0 and loads Tattoo0.
                    Texture tTattoos = Resources.Load("Tattoos/Tattoo" + NumTat) as Texture;
                    PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_Overlay2", tTattoos);

                    //SetCloth
                    if(PlayerPrefs.GetString("Cloth") == "")
                    {
                        // With no cloth name saved, Cloth1 is written back to PlayerPrefs, so
                        // later reads of Cloth also see Cloth1.
                        PlayerPrefs.SetString("Cloth", "Cloth1");
                    }
                    string NameCloth = PlayerPrefs.GetString("Cloth");
                    Texture tClothText = Resources.Load("Cloth/" + NameCloth) as Texture;
                    PLayer1Mesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", tClothText);

                    //Set Normals
                    if (PlayerPrefs.GetFloat("BodyFat") < 50)
                    {
                        // Reads the Normals key rather than the Definition keys used for players
                        // one and two, with the same 0-to-1 mapping.
                        int NumNormals = PlayerPrefs.GetInt("Normals");
                        if(NumNormals == 0)
                        {
                            NumNormals = 1;
                        }
                        Texture tNormalText = Resources.Load("Normals/BodyNormal" + NumNormals) as Texture;
                        PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", tNormalText);
                    }
                    else
                    {                       
                        PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTextures[3]);
                    }

                    //SetSkin
                    PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_DiffuseBase", Resources.Load("Skins/Skin" + PlayerPrefs.GetInt("Skins")) as Texture); 

                    //Hair and Beard
                    
                    for(int i=0;i< Player1Hair.Length; i++)
                    {
                        if (Player1Hair[i] != null)
                        {
                            Player1Hair[i].SetActive(false);
                        }
                    }
                    for (int i = 0; i < Player1Beard.Length; i++)
                    {
                        if (Player1Beard[i] != null)
                        {
                            Player1Beard[i].SetActive(false);
                        }
                    }
                    if (TrainingBool == false)
                    {
                        if (PlayerPrefs.GetInt("HairStyle") != 0)
                        {
                            Player1Hair[PlayerPrefs.GetInt("HairStyle")].SetActive(true);
                            // Your colors are stored as ints and turned into the numeric strings
                            // "1" to "10" that ColorSwitchFunc matches, e.g. 3 becomes "3" and
                            // gives the brown value.
                            ColorSwitchString = PlayerPrefs.GetInt("HairColor").ToString();
                            ColorSwitchFunc();
                            Player1Hair[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                        }
                        Debug.Log("MY HAIR: " + PlayerPrefs.GetInt("HairColor").ToString());
                        // Uses the BodyFat, BodyMuscle and BodySlim keys that CustomBodyMorph's
                        // sliders save.
                        PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("BodyFat"));
                        PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("BodyMuscle"));
                        PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("BodySlim"));
                        if (PlayerPrefs.GetInt("BeardStyle") != 0)
                        {
                            Player1Beard[PlayerPrefs.GetInt("BeardStyle")].SetActive(true);
                            // The beard color from BeardColor overwrites the hair color just used.
                            ColorSwitchString = PlayerPrefs.GetInt("BeardColor").ToString();
                            ColorSwitchFunc();
                            Player1Beard[PlayerPrefs.GetInt("BeardStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
                        }
                    }
                }
                break;

            default:
                print("Incorrect Int!");
                break;

        }
                        
    }

    /// <summary>
    /// Sets the three blend shapes on one side from explicit values; the parameter order is muscle,
    /// fat, slim, while the shape indexes are 5 fat, 6 muscle, 7 slim.
    /// </summary>
    void PlayerBody(bool Player1Bool, float muscle, float fat, float slim)
    {

        if (Player1Bool == true)
        {
            PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, fat);
            PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, muscle);
            PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, slim);
        }
        else
        {
            PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, fat);
            PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, muscle);
            PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, slim);
        }
    }


    //#MARK: - Set Hair Color - 
    public void ColorSwitchFunc ()
    {
        // Numeric and named keys map to the same colors in pairs, e.g. "3" and "brown" both give
        // RGB 49, 37, 28 out of 255; string matching is case-sensitive.
        switch (ColorSwitchString)
        {

            //# Switch Values
            case "10":
                Debug.Log("Green");
                HairColorSetup = Color.green;

                break;

            case "9":
                Debug.Log("Blue");
                HairColorSetup = Color.blue;

                break;

            case "8":
                Debug.Log("VIOLETTE");
                // Color components are 0–1 floats; the other custom colors divide 0–255 values by
                // 255f, e.g. gray 182/255 ≈ 0.714.
                HairColorSetup = new Color(0.658f, 0f, 0.75f, 1f);

                break;

            case "7":
                Debug.Log("Gray");
                HairColorSetup = new Color(182f/255f, 182f/255f, 182f / 255f, 1);

                break;

            case "6":
                Debug.Log("Orange");
                HairColorSetup = new Color(255f/255f,120f/255f,69f/255f,1);

                break;

            case "5":
                Debug.Log("Red");
                HairColorSetup = new Color(199f/255f, 0, 0, 1);
                break;

            case "4":
                Debug.Log("Black");

                HairColorSetup = Color.black;
                break;

            case "3":
                Debug.Log("Brown");

                HairColorSetup = new Color(49f/255f, 37f/255f, 28f/255f, 1);
                break;

            case "2":
                Debug.Log("Blonde medium");

                HairColorSetup = new Color(171f/255f, 144f/255f, 95f/255f, 1);
                break;

            case "1":
                Debug.Log("Blonde light");

                // The float divisor matters: 233/255f is about 0.914, while integer 233/255 would
                // be 0.
                HairColorSetup = new Color(1, 233/255f, 169/255f,1);
                break;







            //# Named color values
            case "green":
                Debug.Log("Green");
                HairColorSetup = Color.green;

                break;

            case "blue":
                Debug.Log("Blue");
                HairColorSetup = Color.blue;
                break;

            case "violette":
                Debug.Log("VIOLETTE");
                HairColorSetup = new Color(0.658f, 0f, 0.75f, 1f);

                break;

            case "gray":
                Debug.Log("Gray");
                HairColorSetup = new Color(182f / 255f, 182f / 255f, 182f / 255f, 1);
                break;

            case "orange":
                Debug.Log("Orange");
                HairColorSetup = new Color(255f / 255f, 120f / 255f, 69f / 255f, 1);

                break;

            case "red":
                Debug.Log("Red");
                HairColorSetup = new Color(199f / 255f, 0, 0, 1);
                break;

            case "black":
                Debug.Log("Black");

                HairColorSetup = Color.black;
                break;

            case "brown":
                Debug.Log("Brown");

                HairColorSetup = new Color(49f / 255f, 37f / 255f, 28f / 255f, 1);
                break;

            case "blondmedium":
                Debug.Log("Blonde medium");

                HairColorSetup = new Color(171f / 255f, 144f / 255f, 95f / 255f, 1);
                break;

            case "blondlight":
                Debug.Log("Blonde light");

                HairColorSetup = new Color(1, 233 / 255f, 169 / 255f, 1);
                break;
            // Any other string only prints a message and leaves HairColorSetup at its last value,
            // or at the default transparent black before any match.
            default:
                print("Incorrect RandomHit Int!");
                break;
        }
    }
}
