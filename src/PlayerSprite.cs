/*
 * Switches the player's look between normal, left and right, using either a tk2d animation clip or
 * a static sprite as _type selects. The choice is driven by the PlayerManager lean flags.
 */
using UnityEngine;

public class PlayerSprite : MonoBehaviour 
{
	public enum type{animation, sprite};
	public type _type;
	public string normal;
	public string left;
	public string right;
	private tk2dSpriteAnimator ani;
	private tk2dSprite sprite;
	private float time;
	
	private void Awake()
	{
		ani = GetComponentInChildren<tk2dSpriteAnimator>();
		sprite = GetComponentInChildren<tk2dSprite>();
	}
	
	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		Type();
	}
	
	#region 功能函数

	private void Type()
	{
		switch (_type)
		{
		
		case type.animation:
			
			AnimationSetUp();
			
			break;
		
		case type.sprite:
		
			SpriteSetUp();
			
			break;
		}
	}

	private void AnimationSetUp()
	{
		if (PlayerManager.isLeft)
		{
			ani.Play(left);
		}
		
		if (PlayerManager.isRight)
		{
			ani.Play(right);
		}
		
		if (!PlayerManager.isLeft && !PlayerManager.isRight)
		{
			// time only grows while no lean is set, and leaning does not reset it. So after
			// release the normal look returns within about 0.2 s, possibly sooner, and is then
			// re-applied every 0.2 s.
			time += Time.deltaTime;
			if (time > 0.2f)
			{
				ani.Play(normal);
				time = 0;
			}
		}
	}
	
	private void SpriteSetUp()
	{
		if (PlayerManager.isLeft)
		{
			sprite.SetSprite(left);
		}
		
		if (PlayerManager.isRight)
		{
			sprite.SetSprite(right);
		}
		
		if (!PlayerManager.isLeft && !PlayerManager.isRight)
		{
			time += Time.deltaTime;
			if (time > 0.2f)
			{
				sprite.SetSprite(normal);
				time = 0;
			}
		}
	}

	#endregion
}
