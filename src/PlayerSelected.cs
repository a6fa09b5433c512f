/*
 * Sets up both fighters from values saved in PlayerPrefs when the fight scene loads: clothing,
 * skin, body normal maps, hair, beard, blend shapes, height and combat numbers. Awake reads the
 * LastScene mode, calls PowerFunc for Player 1 with either the 101 or the 99 key set, then calls
 * it with 100 for the enemy, and advances league or play-off counters for some modes. PowerFunc
 * passes colors through ColorSwitchFunc using the ColorSwitchString and HairColorSetup fields,
 * then hands stats to PlayerStats or AIPlayerStats. Those two methods write damage, life, energy,
 * dodge, block and AI timing onto the fighters' InputScript, HealthScript and AI components.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerSelected : MonoBehaviour {

/// <summary>
/// Only index 3 is read; it is the body normal map for any fighter whose fat value is 50 or more,
/// so the array needs at least four entries.
/// </summary>
public Texture[] NormalTextures;

public float[] PowerF;

public GameObject[] Player1Hair;
public GameObject[] Player2Hair;

public GameObject[] Player1Beard;
public GameObject[] Player2Beard;

public GameObject PLayer1Mesh;
public GameObject PLayer2Mesh;

public GameObject Player1;
public GameObject Player2;

public Text Player1Name;
public Text Player2Name;

private int Player1Selected;
private int Player2Selected;

/// <summary>
/// In mode 50, Awake assigns one of these two to ChallangeGO based on the HardCore flag, replacing
/// whatever ChallangeGO held before.
/// </summary>
public GameObject HardCoreChallangeGO;
public GameObject StandUpChallangeGO;
public GameObject ChallangeGO;

/// <summary>
/// Set once in Awake; case 100 of PowerFunc reads it again to decide whether unused enemy hair
/// objects are destroyed.
/// </summary>
private int LastSceneInt;







/// <summary>
/// Damage multiplier for the enemy: 3.5 when LastScene is 50, otherwise 1.
/// </summary>
private float MoreDmg;
/// <summary>
/// Written at the end of PlayerStats and read by AIPlayerStats.
/// </summary>
private float Player1Defense;
/// <summary>
/// Clamped result from AIPlayerStats, copied onto both of the AI's counter-attack fields.
/// </summary>
private float CounterAttackChance;
private int ColorSwitchInt;
/// <summary>
/// ColorSwitchString is the input and HairColorSetup the output of ColorSwitchFunc; each caller
/// sets the string, calls the function, then reads the color.
/// </summary>
private string ColorSwitchString;
private Color HairColorSetup;



/// <summary>
/// Runs in Awake, so both fighters' looks and stats are applied before any Start. Player 1 is set
/// up before Player 2 in every branch, because AIPlayerStats scales Player 1's DamagePercentage by
/// the enemy's Defense, and the enemy's by the Defense that Player 1's stat method kept.
/// </summary>
void Awake(){

// The enemy's surname is shown before any mode check, so it appears even if LastScene matches none
// of the branches below.
gameObject.GetComponent<RoundPoints>().Player2Name.text = PlayerPrefs.GetString("EnemySurname");


// Only the values 1, 2, 10, 15, 16 and 50 set anything up; with any other value neither fighter is
// dressed nor given stats.
LastSceneInt = PlayerPrefs.GetInt("LastScene");

if(LastSceneInt == 1){
	// YourFighter 0 uses the Player1 keys (case 101) and 1 uses the Player keys (case 99); with
	// any other value Player 1 is skipped while the enemy is still set up.
	if(PlayerPrefs.GetInt("YourFighter") == 0){
		PowerFunc(101, true);
		gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("Player1Surname");
	}
	if(PlayerPrefs.GetInt("YourFighter") == 1){
		PowerFunc(99, true);
		gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("PlayerSurName");
	}
	PowerFunc(100, false);
}

if(LastSceneInt == 2){ //TOURNAMENT
int TournamentPlayerInt = PlayerPrefs.GetInt("TOURNAMENTPLAYER");

Debug.Log("TournamentPlayerInt" + TournamentPlayerInt.ToString());

// 1000 selects the fighter stored under the Player keys; every other number uses the Player1 keys.
if(TournamentPlayerInt == 1000){
	PowerFunc(99, true);
	gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("PlayerSurName");
}else{
	PowerFunc(101, true);
	gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("Player1Surname");
	}
	PowerFunc(100, false);
}

if(LastSceneInt == 10){
	PowerFunc(99, true);
	gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("PlayerSurName");
	PowerFunc(100, false);
}

if(LastSceneInt == 15){
	if(PlayerPrefs.GetInt("LeaguePlayer") ==  1000){
		PowerFunc(99, true);
	}else{
		PowerFunc(101, true);
	}
	PowerFunc(100, false);
	
	int GameDays = PlayerPrefs.GetInt("GameDays");
	// The league day is counted when the fight starts, before its result is known, and
	// LeagueGameStarted is set to 1 at the same time.
	GameDays++;
	PlayerPrefs.SetInt("LeagueGameStarted", 1);
	PlayerPrefs.SetInt("GameDays", GameDays);
}

if(LastSceneInt == 16){
	if(PlayerPrefs.GetInt("LeaguePlayer") ==  1000){
		PowerFunc(99, true);
	}else{
		PowerFunc(101, true);
	}
	PowerFunc(100, false);
	
	int PlayOFFStage = PlayerPrefs.GetInt("PlayOFFStage");
	// Each load of a mode 16 fight advances PlayOFFStage by one and clears WinPlayOFFS back to 0.
	PlayOFFStage++;
	PlayerPrefs.SetInt("PlayOFFStage", PlayOFFStage);
	PlayerPrefs.SetInt("WinPlayOFFS", 0);

}

if(LastSceneInt == 50){
	if(PlayerPrefs.GetInt("StandUpPlayer") ==  1000){
		PowerFunc(99, true);
	}else{
		PowerFunc(101, true);
	}
	
	// StandUpChallangeStage1 is the first opponent StandUpChallange drew and announced; it indexes
	// EasyFighters directly. It must be below the list's count, or indexing throws.
	int StandUpInt = PlayerPrefs.GetInt("StandUpChallangeStage1");
	if(PlayerPrefs.GetInt("HardCore") == 1){
		ChallangeGO = HardCoreChallangeGO;
	}else{
		ChallangeGO = StandUpChallangeGO;
	}
	// The fighter is started before RemoveAt, because removing first would shift later entries
	// down; with five fighters and StandUpInt 2, the one at index 2 starts and the former index 3
	// then becomes index 2.
	ChallangeGO.GetComponent<StandUpChallange>().EasyFighters[StandUpInt].GetComponent<CareerFighter>().StartCareerFight(false, true);
	ChallangeGO.GetComponent<StandUpChallange>().EasyFighters.RemoveAt(StandUpInt);
	// The enemy is only set up after StartCareerFight has returned.
	PowerFunc(100, false);
}




}


/// <summary>
/// Does nothing when Player1Bool doesn't match the case (101 and 99 need true, 100 needs false);
/// any other PowerInt only prints a message.
/// </summary>
public void PowerFunc(int PowerInt, bool Player1Bool){
switch (PowerInt)
	{
	case 101: //CareerPlayer1
	if(Player1Bool){
	Player1Name.text = PlayerPrefs.GetString("Player1Surname");
	gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("Player1Surname");
	string Player1Cloth = PlayerPrefs.GetString("Player1Cloth");
	Texture Player1ClothTexture = Resources.Load("Cloth/" + Player1Cloth) as Texture;
	// Material 0 of the mesh carries the clothing and material 1 the body, which gets the normal
	// map, skin and, in case 99, the tattoo overlay.
	PLayer1Mesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Player1ClothTexture);


// Below 50 fat the normal map follows the definition level, with 0 raised to 1, so a definition of
// 0 loads Normals/BodyNormal1; at 50 or more the fixed NormalTextures[3] is used.
if(PlayerPrefs.GetFloat("Player1Fat") < 50){
	int NormalInt = PlayerPrefs.GetInt("Player1Definition");
	if(NormalInt == 0){
		NormalInt = 1;
	}
	Texture NormalTexture = Resources.Load("Normals/BodyNormal" + NormalInt.ToString("")) as Texture;
	PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTexture);
}else{
	PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTextures[3]);
}
	PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_DiffuseBase", Resources.Load("Skins/" + PlayerPrefs.GetString("Player1Skin")) as Texture);

// Hair color is resolved here but applied only if a hair style is chosen below.
ColorSwitchString = PlayerPrefs.GetString("Player1HairColor");
ColorSwitchFunc();

// Every hair and beard object is hidden first so only the chosen one ends up active; null slots
// are skipped.
for (int i = 0; i < Player1Hair.Length; i++) {
		if(Player1Hair[i] != null){
		Player1Hair[i].SetActive(false);
	}
}

	for (int i = 0; i < Player1Beard.Length; i++) {
		if(Player1Beard[i] != null){
		Player1Beard[i].SetActive(false);
	}
}



	// Style 0 means none; any other value indexes Player1Hair directly, so that slot must exist
	// and be non-null.
	if(PlayerPrefs.GetInt("Player1Hair") != 0){
	Player1Hair[PlayerPrefs.GetInt("Player1Hair")].SetActive(true);
	
	Debug.Log("HAIR ENEMY: " + PlayerPrefs.GetInt("PlayerHair").ToString(""));
	Player1Hair[PlayerPrefs.GetInt("Player1Hair")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
	}
Player1.transform.localScale = new Vector3(Player1.transform.localScale.x, PlayerPrefs.GetFloat("Player1Height"), Player1.transform.localScale.x);
// Blend shapes 5, 6 and 7 are fat, muscle and slim, the same indices PlayerBody uses.
PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("Player1Fat"));
PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("Player1Muscle"));
PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("Player1Slim"));

if(PlayerPrefs.GetInt("Player1Beard") != 0){
	Player1Beard[PlayerPrefs.GetInt("Player1Beard")].SetActive(true);
		// Recomputing the color for the beard overwrites HairColorSetup, which is safe because the
		// hair material already has its color.
		ColorSwitchString = PlayerPrefs.GetString("Player1BeardColor");
ColorSwitchFunc();
	Player1Beard[PlayerPrefs.GetInt("Player1Beard")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
	}


// The boost key is the surname followed by PermanentBoost; with no such key the boost is 0 and the
// stats pass through unchanged.
int TempPermanent = PlayerPrefs.GetInt(PlayerPrefs.GetString("Player1Surname") + "PermanentBoost");
float TempLife = PlayerPrefs.GetFloat("Player1Health");
float TempPower = PlayerPrefs.GetFloat("Player1Power");
float TempDefense = PlayerPrefs.GetFloat("Player1Defense");
float TempStamina = PlayerPrefs.GetFloat("Player1Stamina");
float TempSpeed = PlayerPrefs.GetFloat("Player1Speed");


// The boost is a percentage: Power 50 with a boost of 20 gives 50 * 120 / 100 = 60.
TempPower = TempPower * (100 + TempPermanent)/100;
TempLife = TempLife * (100 + TempPermanent)/100;
TempDefense = TempDefense * (100 + TempPermanent)/100;
TempStamina = TempStamina * (100 + TempPermanent)/100;
TempSpeed = TempSpeed * (100 + TempPermanent)/100;
	PlayerStats(TempPower, TempLife, TempDefense, TempStamina, TempSpeed);
	

	}
	break;
	case 100: //AI
	
	if(!Player1Bool){
		
	// Only the Y scale comes from EnemyHeight; X is kept and also reused for Z.
	Player2.transform.localScale = new Vector3(Player2.transform.localScale.x, PlayerPrefs.GetFloat("EnemyHeight"), Player2.transform.localScale.x);
	Player2Name.text = PlayerPrefs.GetString("EnemySurname");
	gameObject.GetComponent<RoundPoints>().Player2Name.text = PlayerPrefs.GetString("EnemySurname");
		
	string Player2Cloth = PlayerPrefs.GetString("EnemyCloth");
	Texture Player2ClothTexture = Resources.Load("Cloth/" + Player2Cloth) as Texture;
	PLayer2Mesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", Player2ClothTexture);
	
	if(PlayerPrefs.GetFloat("EnemyFat") < 50){
	int NormalInt = PlayerPrefs.GetInt("EnemyDefinition");
	if(NormalInt == 0){
		NormalInt = 1;
	}
	Texture NormalTexture = Resources.Load("Normals/BodyNormal" + NormalInt.ToString("")) as Texture;
	PLayer2Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTexture);
	}else{
		PLayer2Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTextures[3]);
	}
	PLayer2Mesh.GetComponent<Renderer>().materials[1].SetTexture("_DiffuseBase", Resources.Load("Skins/" + PlayerPrefs.GetString("EnemySkin")) as Texture);

ColorSwitchString = PlayerPrefs.GetString("EnemyHairColor");
ColorSwitchFunc();







	// The color is set while the object may still be hidden; SetActive below doesn't change the
	// material, so the color carries over.
	if(PlayerPrefs.GetInt("EnemyHair") != 0){
	Player2Hair[PlayerPrefs.GetInt("EnemyHair")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
	}
	
	
	
	for (int i = 0; i < Player2Hair.Length; i++) {
	if(Player2Hair[i] != null){
			
			Player2Hair[i].SetActive(false);
			}
			}

			for (int i = 0; i < Player2Beard.Length; i++) {
				if(Player2Beard[i] != null){
				Player2Beard[i].SetActive(false);
		}
}
	
	if(PlayerPrefs.GetInt("EnemyHair") != 0){
	Player2Hair[PlayerPrefs.GetInt("EnemyHair")].SetActive(true);


		// Outside mode 50, every enemy hair left inactive from index 1 upward is destroyed; index
		// 0 is never touched.
		if(LastSceneInt != 50){ //NotCAreer
for (int i = 1; i < Player2Hair.Length; i++) {
				if(Player2Hair[i].activeSelf == false){
		Destroy(Player2Hair[i]);
			}
		}
	}




}else{
	// With no enemy hair chosen all of them are inactive, so outside mode 50 every one from index
	// 1 up is destroyed.
	if(LastSceneInt != 50){ //NotCAreer
for (int i = 1; i < Player2Hair.Length; i++) {
				if(Player2Hair[i].activeSelf == false){
		Destroy(Player2Hair[i]);
			}
		}
	}
}
	
PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("EnemyFat"));
PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("EnemyMuscle"));
PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("EnemySlim"));
	
	if(PlayerPrefs.GetInt("EnemyBeard") != 0){
	Player2Beard[PlayerPrefs.GetInt("EnemyBeard")].SetActive(true);
		ColorSwitchString = PlayerPrefs.GetString("EnemyBeardColor");
ColorSwitchFunc();
	Player2Beard[PlayerPrefs.GetInt("EnemyBeard")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
	}
	
	
	
	
	
	AIPlayerStats(
PlayerPrefs.GetFloat("EnemyPower"), 
PlayerPrefs.GetFloat("EnemyHealth"), 
PlayerPrefs.GetFloat("EnemyDefense"),
PlayerPrefs.GetFloat("EnemyStamina"),
PlayerPrefs.GetFloat("EnemySpeed")
);

					
	}
		break;
	case 99:
	if(Player1Bool){
	Player1Name.text = PlayerPrefs.GetString("PlayerSurName");
	gameObject.GetComponent<RoundPoints>().Player1Name.text = PlayerPrefs.GetString("PlayerSurName");
	
	// The tattoo number is appended to the path, so Tattoos 3 loads Tattoos/Tattoo3.
	int TattooInt = PlayerPrefs.GetInt("Tattoos");
	Texture TattooTexture = Resources.Load("Tattoos/Tattoo" + TattooInt.ToString("")) as Texture;
	PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_Overlay2", TattooTexture);
	
	string PlayerCloth = PlayerPrefs.GetString("Cloth");
	// An empty stored cloth name falls back to Cloth1.
	if(PlayerCloth == ""){
		PlayerCloth = "Cloth1";
	}
	Texture PlayerClothTexture = Resources.Load("Cloth/" + PlayerCloth) as Texture;
	PLayer1Mesh.GetComponent<Renderer>().materials[0].SetTexture("_MainTex", PlayerClothTexture);
	
	
	
	
if(PlayerPrefs.GetFloat("BodyFat") < 50){
	int NormalInt = PlayerPrefs.GetInt("Normals");
	if(NormalInt == 0){
		NormalInt = 1;
	}
	Texture NormalTexture = Resources.Load("Normals/BodyNormal" + NormalInt.ToString("")) as Texture;
PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTexture);
Debug.Log("Normal");
}else{
	Debug.Log("Normal FAT!");
	PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_NormalMap", NormalTextures[3]);
}
	PLayer1Mesh.GetComponent<Renderer>().materials[1].SetTexture("_DiffuseBase", Resources.Load("Skins/Skin" + PlayerPrefs.GetInt("Skins").ToString("")) as Texture);

// The stored int is turned into text so it matches the "1" to "10" cases of ColorSwitchFunc.
ColorSwitchString = PlayerPrefs.GetInt("HairColor").ToString("");
ColorSwitchFunc();

for (int i = 0; i < Player1Hair.Length; i++) {
		if(Player1Hair[i] != null){
		Player1Hair[i].SetActive(false);
	}
}

	for (int i = 0; i < Player1Beard.Length; i++) {
		if(Player1Beard[i] != null){
		Player1Beard[i].SetActive(false);
	}
}
if(PlayerPrefs.GetInt("HairStyle") != 0){
	Player1Hair[PlayerPrefs.GetInt("HairStyle")].SetActive(true);
	Player1Hair[PlayerPrefs.GetInt("HairStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
	}
PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, PlayerPrefs.GetFloat("BodyFat"));
PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, PlayerPrefs.GetFloat("BodyMuscle"));
PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, PlayerPrefs.GetFloat("BodySlim"));

if(PlayerPrefs.GetInt("BeardStyle") != 0){
	Player1Beard[PlayerPrefs.GetInt("BeardStyle")].SetActive(true);
		ColorSwitchString = PlayerPrefs.GetInt("BeardColor").ToString("");
ColorSwitchFunc();
	Player1Beard[PlayerPrefs.GetInt("BeardStyle")].GetComponent<Renderer>().materials[0].SetColor("_Color", HairColorSetup);
	}

float PlayerHeight;

// An unset height reads as 0 and is replaced by 0.9875.
if (PlayerPrefs.GetFloat("PlayerHeight") == 0){
	PlayerHeight = 0.9875f;
} else {
	PlayerHeight = PlayerPrefs.GetFloat("PlayerHeight");
}
	// Unlike the other cases, X and Z are reset to 1 here instead of kept.
	Player1.transform.localScale = new Vector3(1f, PlayerHeight, 1f);
	PlayerStats(PlayerPrefs.GetFloat("PlayerPower"), 
				PlayerPrefs.GetFloat("PlayerHealth"), 
				PlayerPrefs.GetFloat("PlayerDefense"),
				PlayerPrefs.GetFloat("PlayerStamina"),
				PlayerPrefs.GetFloat("PlayerSpeed"));
						
	}
		break;
	default:
		print ("Incorrect Int!");
	break;
	}
}

	/// <summary>
	/// Picks the mesh by Player1Bool and sets the fat, muscle and slim shapes at the same indices
	/// as PowerFunc.
	/// </summary>
	private void PlayerBody(bool Player1Bool, float muscle, float fat, float slim){
			if(Player1Bool){
			PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, fat);
			PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, muscle);
			PLayer1Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, slim);
			}else{
				PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(5, fat);
			PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(6, muscle);
			PLayer2Mesh.GetComponent<SkinnedMeshRenderer>().SetBlendShapeWeight(7, slim);
			}
		}
	
//GIVES POINTS TO PLAYER STATS!!!
	private void PlayerStats(float Power, float LifeP, float Defense, float Stamina, float Speed){
	
// Mode 10 adds per-level bonuses read from PlayerPrefs; every other mode uses only the shared
// boost.
int LastScene = PlayerPrefs.GetInt("LastScene");

if(LastScene == 10){ //PACMAN

int BoostUsable = PlayerPrefs.GetInt("BoostUsable");
// Half of BoostUsable becomes a percent: BoostUsable 10 gives 5, a factor of 1.05.
float BoostPrefs = BoostUsable/2f;

int LIFE = PlayerPrefs.GetInt("LIFE");
// Each level is worth 2.5%: LIFE 4 gives 10, a factor of 1.10, and in this mode it raises damage
// as well as life.
float CalculateLife = LIFE;
CalculateLife *= 2.5f;

int STAMINA = PlayerPrefs.GetInt("STAMINA");
float CalculateStamina = STAMINA;
CalculateStamina *= 2.5f;

int SPEED = PlayerPrefs.GetInt("SPEED");
float CalculateSpeed = SPEED;
CalculateSpeed *= 2.5f;

int DEFENSE = PlayerPrefs.GetInt("DEFENSE");
float CalculateDefense = DEFENSE;
CalculateDefense *= 2.5f;

// With Power 50, Speed 100 and no boosts: 65 * 0.9 * 0.75 * 2.5 * 0.65 is about 71.3, before
// AIPlayerStats reduces it by the enemy's Defense.
Player1.GetComponent<InputScript>().DamagePercentage =	(15 + Power) * (0.70f + (Speed/500f)) * 0.75f * (1 + BoostPrefs/100) * (1 + CalculateLife/100) * 2.5f * 0.65f;
						
Player1.GetComponent<HealthScript>().lifePercentage = LifeP * (1 + BoostPrefs/100) * (1 + CalculateLife/100);
						
Player1.GetComponent<HealthScript>().StartEnergy = (70 + Stamina/1.75f) * (1 + BoostPrefs/100) * (1 + CalculateStamina/100);
Player1.GetComponent<HealthScript>().energyRegen = (7 + Stamina/50f) * (1 + BoostPrefs/100) * (1 + CalculateStamina/100);

Player1.GetComponent<InputScript>().DodgeChance = Speed * 0.65f * (1 + BoostPrefs/100) * (1 + CalculateSpeed/100);
Player1.GetComponent<HealthScript>().StartDodgeChance = Speed * 0.65f * (1 + BoostPrefs/100) * (1 + CalculateSpeed/100);

// Defense is written to both HealthScript and InputScript, and both get the same value.
Player1.GetComponent<HealthScript>().DefenseF = Defense * (1 + BoostPrefs/100) * (1 + CalculateDefense/100);
Player1.GetComponent<InputScript>().DefenseF = Defense * (1 + BoostPrefs/100) * (1 + CalculateDefense/100);


}else{ //USUAL

int BoostUsable = PlayerPrefs.GetInt("BoostUsable");
float BoostPrefs = BoostUsable/2f;

Player1.GetComponent<InputScript>().DamagePercentage =	(15 + Power) * (0.70f + (Speed/500f)) * 0.75f * (1 + BoostPrefs/100) * 2.5f * 0.65f;
						
Player1.GetComponent<HealthScript>().lifePercentage = LifeP * (1 + BoostPrefs/100);
						
Player1.GetComponent<HealthScript>().StartEnergy = (70 + Stamina/1.75f) * (1 + BoostPrefs/100);
Player1.GetComponent<HealthScript>().energyRegen = (7 + Stamina/50f) * (1 + BoostPrefs/100);

Player1.GetComponent<InputScript>().DodgeChance = Speed * 0.65f * (1 + BoostPrefs/100);
Player1.GetComponent<HealthScript>().StartDodgeChance = Speed * 0.65f * (1 + BoostPrefs/100);

Player1.GetComponent<HealthScript>().DefenseF = Defense * (1 + BoostPrefs/100);
Player1.GetComponent<InputScript>().DefenseF = Defense * (1 + BoostPrefs/100);

}

// Player 1's Defense reduces enemy damage by Defense/500; a Defense of 100 cuts it by 20%. It is
// kept here and applied when AIPlayerStats sets Player 2's damage, since Player 1 is set up first.
Player1Defense = Defense;

// Clearing BoostUsable limits a stored boost to this one setup.
PlayerPrefs.SetInt("BoostUsable", 0);
	}

	private void AIPlayerStats(float Power, float LifeP, float Defense, float Stamina, float Speed){
		
		// Average of four stats divided by 100: all at 100 gives 1.0, all at 20 gives 0.2.
		float TempIfBoss = (Power + LifeP + Defense + Stamina) / 400f;
		
int LastScene = PlayerPrefs.GetInt("LastScene");

if(LastScene == 10){ //PACMAN

// Each REDUCEDDAMAGE level cuts the enemy's damage by 2.5%.
int REDUCEDDAMAGE = PlayerPrefs.GetInt("REDUCEDDAMAGE");
float CalculateReducedDamage = REDUCEDDAMAGE;
CalculateReducedDamage *= 2.5f;

if(LastScene == 50){
	MoreDmg = 3.5f;
}else{
	MoreDmg = 1;
}

// Compared with Player 1's formula, the enemy gets an extra 1.40 and loses Player1Defense/500.
Player2.GetComponent<InputScript>().DamagePercentage =	(15 + Power) * (0.70f + (Speed/500f)) * 0.75f * (1 - CalculateReducedDamage/100) * (MoreDmg) * 2.5f * 1.40f * 0.65f * (1 - Player1Defense/500f);
							
}else{
	
	if(LastScene == 50){
	MoreDmg = 3.5f;
}else{
	MoreDmg = 1;
}
	// With Power 50, Speed 100 and Player 1 Defense 100: about 71.3 * 1.4 * 0.8, which is about
	// 79.85.
	Player2.GetComponent<InputScript>().DamagePercentage =	(15 + Power) * (0.70f + (Speed/500f)) * 0.75f * (1f) * (MoreDmg) * 2.5f * 1.40f * 0.65f * (1 - Player1Defense/500f);
}

	
	

						
						Player2.GetComponent<HealthScript>().lifePercentage = LifeP;
						
						// Block chance is 0.55 times Defense, capped at 77.5, which is reached at
						// a Defense of about 141. It is written to both Player 1's enemy fields
						// and Player 2's starting fields.
						float BlockChance2 = (Defense * 0.55f);
						if (BlockChance2 >= 77.5f) {
						BlockChance2 = 77.5f;
						}
						Player1.GetComponent<InputScript>().EnemyBlockChance = BlockChance2;
						Player1.GetComponent<InputScript>().EnemyBlockChanceBody = BlockChance2;
						Player2.GetComponent<HealthScript>().StartBlockChance = BlockChance2;
						Player2.GetComponent<HealthScript>().StartBlockChanceBody = BlockChance2;
						Player2.GetComponent<InputScript>().DodgeChance = Speed * 0.675f;
						Player2.GetComponent<HealthScript>().StartDodgeChance = Speed * 0.675f;
						Player2.GetComponent<HealthScript>().DefenseF = Defense;
						Player2.GetComponent<InputScript>().DefenseF = Defense;
						
						
						if(LastScene == 50){
	MoreDmg = 3.5f;
}else{
	MoreDmg = 1;
}

// The starting damage leaves out the REDUCEDDAMAGE and Player1Defense factors used above.
Player2.GetComponent<AI>().StartDamagePercentage = (15 + Power) * (0.70f + (Speed/500f)) * 0.75f * (1f) * (MoreDmg) * 2.5f * 1.40f * 0.65f;


float TempInterval = 2.75f * (1 - TempIfBoss);

if(TempInterval < 1.9f) {TempInterval = 1.9f;}
if(TempInterval > 2.75f) {TempInterval = 2.75f;}
						
						Player2.GetComponent<AI>().PunchInterval = TempInterval;
						Player2.GetComponent<AI>().StartPunchInterval = TempInterval;
						
						// Stays at 40 until TempIfBoss reaches about 0.67, then grows as 60 *
						// TempIfBoss up to 62.5, which is reached at about 1.04.
						if(60 * TempIfBoss < 40){
							CounterAttackChance = 40;
						}else{
						CounterAttackChance = 60 * TempIfBoss;
						
						if(CounterAttackChance > 62.5f) {CounterAttackChance = 62.5f;}
						}
						
						
						
						
						Player2.GetComponent<AI>().CounterAttackChance = CounterAttackChance;
						Player2.GetComponent<AI>().StartCounterAttackChance = CounterAttackChance;
						
						
						Player2.GetComponent<HealthScript>().StartEnergy = 70 + Stamina/1.75f;
						Player2.GetComponent<HealthScript>().energyRegen = 7 + Stamina/50;
						
// This relies on PlayerStats having already set Player 1's damage: an enemy Defense of 100
// multiplies it by 1 - 0.205 = 0.795.
Player1.GetComponent<InputScript>().DamagePercentage = Player1.GetComponent<InputScript>().DamagePercentage * (1 - Defense/500f * 1.025f);
	

	
	
	}
	

/// <summary>
/// The numbers "1" to "10" and the color names give the same colors in pairs, such as "1" and
/// "blondlight". Any other string only prints a message and leaves HairColorSetup at its previous
/// value.
/// </summary>
public void ColorSwitchFunc(){

switch (ColorSwitchString)
	{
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
			HairColorSetup = new Color(0.658f, 0f, 0.75f, 1);
		break;
	case "7":
		Debug.Log("Gray");
			HairColorSetup = new Color(182/255f,182/255f,182/255f, 1);
		break;
	case "6":
		Debug.Log("Orange");
			HairColorSetup = new Color(1,120/255f,69/255f,1);
		break;
	case "5":
		Debug.Log("Red");
			HairColorSetup =new Color(199/255f,0/255f,0/255f,1);
		break;
	case "4":
		Debug.Log("Black");
			HairColorSetup = Color.black;
		break;
	case "3":
		Debug.Log("Brown");
			HairColorSetup =new Color(60/255f,28/255f,0/255f,1);
		break;
	case "2":
			HairColorSetup =new Color(171/255f,144/255f,95/255f,1);
		break;
	case "1":
			HairColorSetup = new Color(1,233/255f,169/255f,1);
		break;
	case "green":
			HairColorSetup = Color.green;
		break;
	case "blue":
			HairColorSetup = Color.blue;
		break;
	case "violette":
			HairColorSetup = new Color(0.658f, 0f, 0.75f, 1);
		break;
	case "gray":
			HairColorSetup = new Color(182/255f,182/255f,182/255f, 1);
		break;
	case "orange":
			HairColorSetup = new Color(1,120/255f,69/255f,1);
		break;
	case "red":
			HairColorSetup = new Color(199/255f,0/255f,0/255f,1);
		break;
	case "black":
			HairColorSetup = Color.black;
				break;
	case "brown":
			HairColorSetup = new Color(60/255f,28/255f,0/255f,1);
		break;
	case "blondmedium":
			HairColorSetup = new Color(171/255f,144/255f,95/255f,1);
		break;
	case "blondlight":
			HairColorSetup = new Color(1,233/255f,169/255f,1);
		break;
	default:
		print ("Incorrect RandomHit Int!");
		break;
	}

}



}
