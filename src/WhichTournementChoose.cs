/*
 * Offers the tournament choices only while no tournament is under way, hiding itself when
 * TournamentStage is above 0. It re-rolls each enabled Tournament among the four assigned objects.
 */
using UnityEngine;

public class WhichTournementChoose : MonoBehaviour {

	public GameObject EasyTournament;
	public GameObject MediumTournament;
	public GameObject HardTournament;
	public GameObject LegendaryTournament;

	// Use this for initialization
	void Start () 
	{
		if (PlayerPrefs.GetInt("TournamentStage") > 0)
		{
			this.gameObject.SetActive(false);
		}
	}
	
	public void RandomizeTournament()
	{
		// Each of the four objects must carry a Tournament component, and a disabled one keeps its
		// current draw.
		if (EasyTournament.GetComponent<Tournament>().enabled == true)
		{
			EasyTournament.GetComponent<Tournament>().RandomizeFunc();
		}
		if (MediumTournament.GetComponent<Tournament>().enabled == true)
		{
			MediumTournament.GetComponent<Tournament>().RandomizeFunc();
		}
		if (HardTournament.GetComponent<Tournament>().enabled == true)
		{
			HardTournament.GetComponent<Tournament>().RandomizeFunc();
		}
		if (LegendaryTournament.GetComponent<Tournament>().enabled == true)
		{
			LegendaryTournament.GetComponent<Tournament>().RandomizeFunc();
		}
	}
}
