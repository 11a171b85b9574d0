/*
 * Shows a pooled "+N" coin label that rises and then fades out. On enable it starts in state 0,
 * which launches a half-second iTween rise and sets the text from Manager.addCoins. State 1 then
 * waits out that rise, fades the alpha linearly and returns the object to the "DiRen" pool.
 */
using UnityEngine;

public class AddCoins : MonoBehaviour {
	Transform myTransform;
	public float distance;
	/// <summary>
	/// Reset to 0 in OnEnable, so every reuse from the pool replays the rise.
	/// </summary>
	public int state;
	//透明值，用来作为淡出的识别值
	float op;
	
	float time;
	
	Color startColor;
	tk2dTextMesh text;
	
	void Awake () {
		myTransform = transform;
		text = GetComponentInChildren<tk2dTextMesh>();
		//获取文本的初始颜色值，在每次回调给予值
		//不然透明值将会在刷新时变成0
		startColor = text.color;
	}
	
	void OnEnable(){
		state=0;
		myTransform.localRotation = Quaternion.identity;
	}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		State();
	}
	
	void State(){
		switch(state){
			case 0:MoveToTarger();break;
			case 1:OpToZero();break;
		}
	}
	
	void MoveToTarger(){
		//位移封装
		//引用为当前对象
		float y = myTransform.position.y;
		float targerY = y+distance;
		iTween.MoveTo(gameObject,iTween.Hash(
			//重点是这一句，普通的Y值线性移动可以使用position来直接移动
			//动画组件和最小可用化使用属性会报错，让程序崩溃
			"y",targerY,"time",0.5f,"easetype",iTween.EaseType.easeOutBack
			));
		//设置显示值
		text.text = "+"+Manager.addCoins.ToString();
		text.Commit();
		//位移的封装属性，直接启动
		op = 1;
		time=0;
		state=1;
	}
	
	void OpToZero(){
		//直接设置一个时间计时器，以确保位移动画的存在。
		//如果不存在计时器，位移动画没有结束时淡出开始，将没有位移动画
		time+=Time.deltaTime;
		// Alpha drops by 1 per second, so the fade takes about 1 s after the 0.5 s wait.
		if(time > 0.5f){//计时器为0.5秒后开始执行
			
			//效果：不是逐渐变小，而是快结束前才淡出，并且是匀速淡出
			op-=Time.deltaTime;
			if(op<=0){
				op=0;
				Despawn();
			}
		}
		//在循环中新建颜色
		Color color = new Color(startColor.r,startColor.g,startColor.b,op);
		//将新建color赋值到colors
		text.color = color;
		//刷新
		text.Commit();
	}
	
	void Despawn(){
		PathologicalGames.SpawnPool pool = PathologicalGames.PoolManager.Pools["DiRen"];
		pool.Despawn(myTransform);
	}
}
