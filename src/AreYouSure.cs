/*
 * Acts as the confirmation dialog for shop purchases. _type selects the pending purchase and
 * targerCount holds its amount, which must be set through SetTargerCount before the player
 * confirms. Update shows the not-enough text for notEnough and the are-you-sure text for every
 * other type. OkButton closes the dialog through its GroupScaleTo and then applies the purchase.
 * Main-player and small-player level-ups pass 0 and targerCount to Manager.SaveScrew, while
 * skills, unlocks and the rest pass the same pair to Manager.SaveCoins.
 */
using UnityEngine;

public class AreYouSure : MonoBehaviour {

    /// <summary>
    /// The pending purchase; every member has exactly one handler in Type().
    /// </summary>
    public enum type
    {
        notEnough,
        player01Level,
        player02Level,
        player03Level,
        player04Level,
        ChongJiBo,
        speedUp,
        magnet,
        superBullet,
        scorelevel,
        smallPlayer01,
        smallPlayer01Level,
        smallPlayer02,
        smallplayer02Level,
        smallPlayer03,
        smallplayer03Level,
        smallPlayer04,
        smallplayer04Level,
        smallPlayer05,
        smallplayer05Level,
        smallPlayer06,
        smallplayer06Level,
        smallPlayer07,
        smallplayer07Level,
        group02Unlock,
        player02,
        player03,
        player04,
    }

    /// <summary>
    /// Until another script sets it, OK applies a player 1 level-up.
    /// </summary>
    public type _type = type.player01Level;

    GroupScaleTo scaleTo;

    /// <summary>
    /// Amount for the pending purchase. It keeps its last value, or 0 if it was never set, when
    /// SetTargerCount is not called first.
    /// </summary>
    int targerCount;
    public GameObject areYouSureText;
    public GameObject notEnoughText;
    public GroupScaleTo shopScale;
    public ShopSwitch shopSiwtch;
    void Awake()
    {
        scaleTo = this.GetComponent<GroupScaleTo>();
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
            if (_type == type.notEnough)
            {
                notEnoughText.SetActive(true);
                areYouSureText.SetActive(false);
            }
            else
            {
                notEnoughText.SetActive(false);
                areYouSureText.SetActive(true);
            }
        
	}

    /// <summary>
    /// The dialog closes before the purchase runs, so pressing OK on notEnough only closes it.
    /// </summary>
    void OkButton()
    {
        scaleTo.SetActiveFalse();
        Type();
    }
    
    
    void Type()
    {
        // A value with no case does nothing, but each member of type has a case here.
        switch (_type)
        {
            case type.notEnough: NotEnough();
                break;
            case type.player01Level: Player01Level();
                break;
            case type.player02Level: Player02Level();
                break;
            case type.player03Level: Player03Level();
                break;
            case type.player04Level: Player04Level();
                break;
            case type.ChongJiBo: ChongJiBo();
                break;
            case type.speedUp: SpeedUp();
                break;
            case type.magnet: Magnet();
                break;
            case type.superBullet: SuperBullet();
                break;
            case type.scorelevel: ScoreLevel();
                break;
            case type.smallPlayer01: SmallPlayer01();
                break;
            case type.smallPlayer01Level: SmallPlayer01Level();
                break;
            case type.smallPlayer02: SmallPlayer02();
                break;
            case type.smallplayer02Level: SmallPlayer02Level();
                break;
            case type.smallPlayer03: SmallPlayer03();
                break;
            case type.smallplayer03Level: SmallPlayer03Level();
                break;
            case type.smallPlayer04: SmallPlayer04();
                break;
            case type.smallplayer04Level: SmallPlayer04Level();
                break;
            case type.smallPlayer05: SmallPlayer05();
                break;
            case type.smallplayer05Level: SmallPlayer05Level();
                break;
            case type.smallPlayer06: SmallPlayer06();
                break;
            case type.smallplayer06Level: SmallPlayer06Level();
                break;
            case type.smallPlayer07: SmallPlayer07();
                break;
            case type.smallplayer07Level: SmallPlayer07Level();
                break;
            case type.group02Unlock: Group02Unlock();
                break;
            case type.player02: Player02();
                break;
            case type.player03: Player03();
                break;
            case type.player04: Player04();
                break;
        }
    }

    /// <summary>
    /// For this type, closing the dialog in OkButton is the whole effect.
    /// </summary>
    void NotEnough()
    {

    }

    /// <summary>
    /// Main-player level-ups all follow this pattern with their own player number and also add one
    /// to the TapToUpgrade counter.
    /// </summary>
    void Player01Level()
    {
        PlayerManager.PlayerLevelUp(1);
        Manager.SaveScrew(0, targerCount);
        // Reads the counter and writes it back plus one; a key never set counts from 0.
        PlayerPrefs.SetInt("TapToUpgrade", PlayerPrefs.GetInt("TapToUpgrade") + 1);
    }

    void Player02Level()
    {
        PlayerManager.PlayerLevelUp(2);
        Manager.SaveScrew(0, targerCount);
        PlayerPrefs.SetInt("TapToUpgrade", PlayerPrefs.GetInt("TapToUpgrade") + 1);
    }

    void Player03Level()
    {
        PlayerManager.PlayerLevelUp(3);
        Manager.SaveScrew(0, targerCount);
        PlayerPrefs.SetInt("TapToUpgrade", PlayerPrefs.GetInt("TapToUpgrade") + 1);
    }

    void Player04Level()
    {
        PlayerManager.PlayerLevelUp(4);
        Manager.SaveScrew(0, targerCount);
        PlayerPrefs.SetInt("TapToUpgrade", PlayerPrefs.GetInt("TapToUpgrade") + 1);
    }

    /// <summary>
    /// Unlike the skill handlers below, this one does not set Manager.isClick.
    /// </summary>
    void ChongJiBo()
    {
        Manager.EditSuperBulletBigCount(1, 0);
        Manager.SaveCoins(0, targerCount);
    }

    /// <summary>
    /// The four skill handlers raise the skill level, pass targerCount to SaveCoins, then set
    /// Manager.isClick.
    /// </summary>
    void SpeedUp()
    {
        SkillManager.SpeedUpLevelUp();
        Manager.SaveCoins(0, targerCount);
        Manager.isClick = true;
    }

    void Magnet()
    {
        SkillManager.MagnetLevelUp();
        Manager.SaveCoins(0, targerCount);
        Manager.isClick = true;
    }

    void SuperBullet()
    {
        SkillManager.SuperBulletLevelUp();
        Manager.SaveCoins(0, targerCount);
        Manager.isClick = true;
    }

    void ScoreLevel()
    {
        SkillManager.ScoreLevelUp();
        Manager.SaveCoins(0, targerCount);
        Manager.isClick = true;
        
    }

    /// <summary>
    /// Writes 1 under the same key that SmallPlayerInit reads into
    /// SmallPlayerManager.smallPlayer01; the other unlock handlers do the same with their own keys.
    /// </summary>
    void SmallPlayer01()
    {
        SmallPlayerManager.SmallPlayerUnlock("smallPlayer01");
        Manager.SaveCoins(0, targerCount);

    }

    /// <summary>
    /// The level key is separate from the unlock key and rises by one on each purchase; the paired
    /// level handlers use SaveScrew rather than SaveCoins.
    /// </summary>
    void SmallPlayer01Level()
    {
        SmallPlayerManager.SmallPlayerLevelUp("smallPlayer01Level");
        Manager.SaveScrew(0, targerCount);
        Manager.isClick = true;
    }

    void SmallPlayer02()
    {
        SmallPlayerManager.SmallPlayerUnlock("smallPlayer02");
        Manager.SaveCoins(0, targerCount);

    }

    void SmallPlayer02Level()
    {
        SmallPlayerManager.SmallPlayerLevelUp("smallPlayer02Level");
        Manager.SaveScrew(0, targerCount);
        Manager.isClick = true;
    }

    void SmallPlayer03()
    {
        SmallPlayerManager.SmallPlayerUnlock("smallPlayer03");
        Manager.SaveCoins(0, targerCount);

    }

    void SmallPlayer03Level()
    {
        SmallPlayerManager.SmallPlayerLevelUp("smallPlayer03Level");
        Manager.SaveScrew(0, targerCount);
        Manager.isClick = true;
    }

    void SmallPlayer04()
    {
        SmallPlayerManager.SmallPlayerUnlock("smallPlayer04");
        Manager.SaveCoins(0, targerCount);

    }

    void SmallPlayer04Level()
    {
        SmallPlayerManager.SmallPlayerLevelUp("smallPlayer04Level");
        Manager.SaveScrew(0, targerCount);
        Manager.isClick = true;
    }

    void SmallPlayer05()
    {
        SmallPlayerManager.SmallPlayerUnlock("smallPlayer05");
        Manager.SaveCoins(0, targerCount);

    }

    void SmallPlayer05Level()
    {
        SmallPlayerManager.SmallPlayerLevelUp("smallPlayer05Level");
        Manager.SaveScrew(0, targerCount);
        Manager.isClick = true;
    }

    void SmallPlayer06()
    {
        SmallPlayerManager.SmallPlayerUnlock("smallPlayer06");
        Manager.SaveCoins(0, targerCount);

    }

    void SmallPlayer06Level()
    {
        SmallPlayerManager.SmallPlayerLevelUp("smallPlayer06Level");
        Manager.SaveScrew(0, targerCount);
        Manager.isClick = true;
    }

    void SmallPlayer07()
    {
        SmallPlayerManager.SmallPlayerUnlock("smallPlayer07");
        Manager.SaveCoins(0, targerCount);

    }

    void SmallPlayer07Level()
    {
        SmallPlayerManager.SmallPlayerLevelUp("smallPlayer07Level");
        Manager.SaveScrew(0, targerCount);
        Manager.isClick = true;
    }

    /// <summary>
    /// Sets group02Lock to 1 both in memory and in PlayerPrefs.
    /// </summary>
    void Group02Unlock()
    {
        SmallPlayerManager.Group02Unlock();
        Manager.SaveCoins(0, targerCount);
    }

    /// <summary>
    /// The player flag is written after the coin call, and confirming again just writes 1 again.
    /// </summary>
    void Player02()
    {
        Manager.SaveCoins(0, targerCount);

        PlayerPrefs.SetInt("player02", 1);
    }

    void Player03()
    {
        Manager.SaveCoins(0, targerCount);

        PlayerPrefs.SetInt("player03", 1);
    }

    void Player04()
    {
        Manager.SaveCoins(0, targerCount);

        PlayerPrefs.SetInt("player04", 1);
    }

    /// <summary>
    /// Must be called before OK is pressed, because OkButton uses whatever value was set last.
    /// </summary>
    public void SetTargerCount(int count)
    {
        targerCount = count;
    }
}
