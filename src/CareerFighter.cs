using UnityEngine;

/// <summary>
/// One fighter's profile, set in the inspector. StartCareerFight writes it to the keys the next
/// screen or the fight scene reads: the "Player1*" keys for the first side, the "Enemy*" keys for
/// the second.
/// </summary>
public class CareerFighter : MonoBehaviour {

	public string Name;
	public string Surname;
	public string Age;
	public string CountryName;

	public string Cloth;
	public string Skin;
	public int Hair;
	public string HairColor;
	public int Beard;
	public string BeardColor;

	public float Fat;
	public float Muscle;
	public float Slim;
	public int Definition;
	public float Height;

	public float Health;
	public float Power;
	public float Defense;
	public float Stamina;
	public float Speed;

	public void StartCareerFight(bool Player1Bool, bool Player2Bool){
		if(Player1Bool){
			SaveFighter("Player1");
		}
		if(Player2Bool){
			SaveFighter("Enemy");
		}
	}

	void SaveFighter(string Side){
		PlayerPrefs.SetString(Side + "Name", Name);
		PlayerPrefs.SetString(Side + "Surname", Surname);
		PlayerPrefs.SetString(Side + "Age", Age);
		PlayerPrefs.SetString(Side + "CountryName", CountryName);

		PlayerPrefs.SetString(Side + "Cloth", Cloth);
		PlayerPrefs.SetString(Side + "Skin", Skin);
		PlayerPrefs.SetInt(Side + "Hair", Hair);
		PlayerPrefs.SetString(Side + "HairColor", HairColor);
		PlayerPrefs.SetInt(Side + "Beard", Beard);
		PlayerPrefs.SetString(Side + "BeardColor", BeardColor);

		PlayerPrefs.SetFloat(Side + "Fat", Fat);
		PlayerPrefs.SetFloat(Side + "Muscle", Muscle);
		PlayerPrefs.SetFloat(Side + "Slim", Slim);
		PlayerPrefs.SetInt(Side + "Definition", Definition);
		PlayerPrefs.SetFloat(Side + "Height", Height);

		PlayerPrefs.SetFloat(Side + "Health", Health);
		PlayerPrefs.SetFloat(Side + "Power", Power);
		PlayerPrefs.SetFloat(Side + "Defense", Defense);
		PlayerPrefs.SetFloat(Side + "Stamina", Stamina);
		PlayerPrefs.SetFloat(Side + "Speed", Speed);
	}
}
