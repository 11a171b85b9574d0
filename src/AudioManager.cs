/*
 * Singleton that holds the game's sound effects as inspector-assigned AudioClip fields, so other
 * scripts can reach every clip through one shared AudioManager instance. It holds clips only and
 * plays none of them itself.
 */
using UnityEngine;

public class AudioManager : Singleton<AudioManager> {

	/// <summary>
	/// The protected constructor keeps outside code from creating it with new, so the instance has
	/// to come through the Singleton base.
	/// </summary>
	protected AudioManager(){}

	public AudioClip c_bulletFire;
	public AudioClip c_buttonClick;
	public AudioClip c_buttonPanelOutClick;
	public AudioClip c_buyItem;
	public AudioClip c_buyItem_no;

	public AudioClip c_dead;
	public AudioClip c_diRenDead;
	public AudioClip c_diRenDeadBoomSound;
	public AudioClip c_diRenDeadJinBi;
	public AudioClip c_getCoin_zuanShi;
	public AudioClip c_getSkill_frozen;
	public AudioClip c_m_frozen;
	public AudioClip c_m_frozen_back;
	public AudioClip c_m_gameStart;
	public AudioClip c_m_loseLife;

	public AudioClip c_m_newRecord;
	public AudioClip c_m_speedBack;
	public AudioClip c_m_speedUp;
	public AudioClip c_playerMove;
	public AudioClip c_wow;
	public AudioClip d_diRenFireSound;
	public AudioClip d_daoDanBaoZha;

	public AudioClip d_diRenJump;
	public AudioClip d_daoDanDown;
	public AudioClip d_diRenMove;
	public AudioClip m_panelBack;

	public AudioClip m_panelNext;
	public AudioClip m_scoreDown1;

	//-----------------------------新加的音效

	public AudioClip c_getSkill_Speedby;
	public AudioClip c_getSkill_boom;
	public AudioClip c_fetchCoin;
	public AudioClip c_getSkill_fire;
	public AudioClip c_adjustPanel;

	public int flag = 0;


}
