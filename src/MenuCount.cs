/*
 * Writes one value into its text mesh each frame, chosen by _type: the big super bullet count, a
 * skill's current duration, that skill's duration at the next level, or the stored battery count.
 * The next-level values show Max once the skill's level is 5 or more.
 */
using UnityEngine;

public class MenuCount : MonoBehaviour {

    public enum type
    {
        chongJiBo,
        speedupCount,
        SpeedUpNextCount,
        magnetCount,
        magnetNextCount,
        superBulletCount,
        superBulletNextCount,
        batterCount,
    }
    public type _type;

    tk2dTextMesh text;

    void Awake()
    {
        text = this.GetComponent<tk2dTextMesh>();

    }
	
	// Update is called once per frame
	void Update () {
        Type();
	}

    void Type()
    {
        switch (_type)
        {
            case type.chongJiBo: ChongJiBo();
                break;
            case type.speedupCount: SpeedUpCount();
                break;
            case type.SpeedUpNextCount: SpeedUpNextCount();
                break;
            case type.magnetCount: MagnetCount();
                break;
            case type.magnetNextCount: MagnetNextCount();
                break;
            case type.superBulletCount: SuperBulletCount();
                break;
            case type.superBulletNextCount: SuperBulletNextCount();
                break;
            case type.batterCount: BatteryCount();
                break;
        }
    }

    void ChongJiBo()
    {
        text.text = Manager.superBulletBigCount.ToString();
    }

    void SpeedUpCount()
    {
        // Shows the current duration with an s suffix, so 4 shows 4s.
        text.text = SkillManager.speedUpTimeMax.ToString() + "s";

    }

    void SpeedUpNextCount()
    {
        // The next value shown is the current one plus 1 second, so 5 shows 6s.
        float myCount = SkillManager.speedUpTimeMax + 1;

        if (SkillManager.speedUpLevel >= 5)
        {
            text.text = "Max";
        }
        else
        {
            text.text = myCount.ToString() + "s";
        }
    }

    void MagnetCount()
    {
        text.text = SkillManager.magnetTimeMax.ToString() + "s";
    }

    void MagnetNextCount()
    {
        // Magnet's next value adds 5 seconds, so 10 shows 15s.
        float myCount = SkillManager.magnetTimeMax + 5;

        if (SkillManager.magnetLevel >= 5)
        {
            text.text = "Max";
        }
        else
        {
            text.text = myCount.ToString() + "s";
        }
    }

    void SuperBulletCount()
    {
        text.text = SkillManager.superBulletTimeMax.ToString() + "s";
    }

    void SuperBulletNextCount()
    {
        // Super bullet's next value also adds 5 seconds.
        float myCount = SkillManager.superBulletTimeMax + 5;

        if (SkillManager.superBulletLevel >= 5)
        {
            text.text = "Max";
        }
        else
        {
            text.text = myCount.ToString() + "s";
        }
    }

    void BatteryCount()
    {
        // Shows the battery count as two digits, so 3 batteries shows 03 and a key never set shows
        // 00.
        text.text = PlayerPrefs.GetInt("battery").ToString("00");
    }
}
