/*
 * Turns a pooled pickup into one of four power-ups, chosen evenly on each enable, by setting its
 * sprite and its tag.
 */
using UnityEngine;

public class ItemSwitch : MonoBehaviour {
	
	tk2dSprite sprite;
	public type _type;
	
	public enum type{
		scoreLevel,
		magnet,
		speedUp,
		SuperBullet
	}
	void Awake () {
		sprite=GetComponentInChildren<tk2dSprite>();
	}
	void OnEnable(){
		// Rolls 0 to 3. A roll of 2 maps to SuperBullet and 3 to speedUp, which is not enum order.
		// Each tag must exist in the project's tag list.
		int n = Random.Range(0,4);
		if(n==0){
			_type=type.scoreLevel;
		}
		if(n==1){
			_type=type.magnet;
		}
		if(n==2){
			_type=type.SuperBullet;
		}
		if(n==3){
			_type=type.speedUp;
		}
		Type();
	}
	
	void Type(){
		switch(_type){
		case type.scoreLevel:ScoreLevel();break;
		case type.magnet:Magnet();break;
		case type.speedUp:SpeedUp();break;
		case type.SuperBullet:SuperBullet();break;
		}
	}
	
	void ScoreLevel(){
		sprite.SetSprite("ItemScore");
		gameObject.tag="ScoreLevel";
	}
	
	void Magnet(){
		sprite.SetSprite("Magnet");
		gameObject.tag="Magnet";
	}
	
	void SpeedUp(){
		sprite.SetSprite("SpeedUp");
		gameObject.tag="SpeedUp";
	}
	void SuperBullet(){
		sprite.SetSprite("SuperBullet");
		gameObject.tag="SuperBullet";
	}
}
