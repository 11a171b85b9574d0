/*
 * Shows one shared game value, chosen by _type, in the child text mesh and refreshes it every
 * frame. Score and coins count up toward their totals instead of jumping. Distance is accumulated
 * here and written back to Manager.distance. The remaining types mirror a Manager field directly.
 */
using UnityEngine;

public class GameCount : MonoBehaviour {

	public enum type {score,coins,distance,battery,power,bestDistance,allCoins,allScrew,superBulletBigCount};
	public type _type;

	private tk2dTextMesh text;
	public float count;

	public Color green;
	public Color yellow;
	public Color red;
	void Awake () 
	{
		text = GetComponentInChildren<tk2dTextMesh> ();

	}
	void Start () 
	{
	
	}
	void Update () 
	{
		Type ();
	}
	void Type()
	{
		switch (_type) {
		case type.score:
			Score();
			break;
		case type.coins:
			Coins();
			break;
		case type.distance:
			Distance();
			break;
		case type.battery:
			Battery();
			break;
		case type.power:
			Power();
			break;
		case type.bestDistance:
			BestDistance();
			break;
		case type.allCoins:
			AllCoins();
			break;
		case type.allScrew:
			AllScrew();
			break;
		case type.superBulletBigCount:
			SuperBulletBigCount();
			break;
		}
	}
	void Score()
	{
		// The rate is five times the last score increment, doubled per second; an increment of 10
		// gives 10*5*2 = 100 per second, clamped at the total.
		float add = Manager.addScore * 5;
		float max = Manager.score;
		count += add * Time.deltaTime*2;
		if (count >= max) {
			count = max;
		}
		text.text = count.ToString ("0");
		text.Commit ();
	}
	void Coins()
	{
		int add = Manager.addCoins;
		int max = Manager.coins;
		count += add * Time.deltaTime*100;
		if (count >= max) {
			count = max;
		}
		text.text = count.ToString ("0");
		text.Commit ();
	}
	void Distance()
	{
		if (Manager.isGameOver == false && Manager.isStart == true) {
			// Distance grows at 15 metres per second, multiplied by speedUp+1, so speedUp 1
			// doubles the rate. Manager.distance takes its value from here.
			count += 15 * Time.deltaTime*(SkillManager.speedUp+1);
		}
		text.text = count.ToString ("0.0")+"m";
		Manager.distance = count;
		text.Commit ();
	}
	void Battery()
	{
		count = Manager.battery;
		text.text = count.ToString ("0");
		text.Commit ();
	}
	void Power()
	{
		count = Manager.power;
		text.text = count.ToString ("0")+"%";
		// Above 50 the text is green, above 20 yellow, above 0 red; at 0 or below the previous
		// colour stays.
		if (Manager.power > 50) {
			text.color=green;
		}else if(Manager.power>20){
			text.color=yellow;
		}else if(Manager.power>0){
			text.color=red;
		}
		text.Commit ();
	}
	void BestDistance()
	{
		count = Manager.bestDistance;
		text.text = count.ToString ("0")+"m";
		text.Commit ();
	}
	void AllCoins()
	{
		count = Manager.allCoins;
		text.text = count.ToString ("0");
		text.Commit ();
	}
	void AllScrew()
	{
		count = Manager.allScrew;
		text.text = count.ToString ("0");
		text.Commit ();
	}
	void SuperBulletBigCount()
	{
		count = Manager.superBulletBigCount;
		text.text = count.ToString ("0");
		text.Commit ();
	}
}
