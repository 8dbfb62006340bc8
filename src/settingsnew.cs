/*
 * Settings screen that shows rotation ads, keeps a sound toggle in step with AudioListener.volume
 * and animates its panel in. Start picks mute or unmute from the current volume, and then ShowPage
 * runs the intro tweens. AudioPress flips between the two states, and each state sets the icon,
 * label, volume and _soundOn together.
 */
using UnityEngine;
using UnityEngine.UI;

public class settingsnew : MonoBehaviour {


	public Text audiotext;

	bool _soundOn;

	public GameObject  board,title , soundicon,mgicon, closebtn;
	public Image closeimg;
	public Sprite son,soff;

	float delaytime = 1.5f; 
	void Start () {


		if(GirlGameConfigs.mee)
		{	GirlGameConfigs.mee.showRotationAds(1,AdsPageType.upgradeOrLevelSelection,false);}

		// Start keeps silence silent and raises any other volume, such as 0.5, to 1.
		if (AudioListener.volume == 0)
			    {
				MuteAudio();
				_soundOn =false;
		}
		else {
				UnMuteAudio();

				_soundOn =true;
		}
		ShowPage();
		
	}

	public void ShowPage()
	{
		// The intro is staggered: board at 1.5s, title at 1.75s, sound icon at 2.5s and the
		// close-button fade at 3.0s. MoveFrom slides each element in from the offset to its
		// current local position.
		iTween.MoveFrom (board,iTween.Hash("y",1000,"time",0.5f,"delay",delaytime,
		                                              "easeType",iTween.EaseType.easeOutSine,"islocal",true));
		iTween.MoveFrom (title,iTween.Hash("x",-1000,"time",0.5f,"delay",delaytime+0.25f,
		                                   "easeType",iTween.EaseType.easeOutSine,"islocal",true));
		iTween.MoveFrom (soundicon,iTween.Hash("y",-500,"time",0.5f,"delay",delaytime+1.0f,
		                           "easeType",iTween.EaseType.easeOutBack,"islocal",true));
		// onupdate calls CloseFade by name, so renaming that method stops the fade.
		iTween.ValueTo (this.gameObject,iTween.Hash( "from",0,"to",1,"time",0.25f, "onupdate","CloseFade","delay",delaytime+1.5));
		

		}

	void CloseFade(float alpha)
	{
		Color color=closeimg.color;
		color.a=alpha;
		closeimg.color=color;
	}
	public void AudioPress()
	{
		// _soundOn true means sound is on, so a press switches it off.
		if(_soundOn)			
		{MuteAudio();}
		else	{UnMuteAudio();}
	}
	void UnMuteAudio()
	{
		soundicon.GetComponent<Image> ().sprite = son;
		audiotext.text ="Sound On";
		AudioListener.volume=1;_soundOn =true;
	}
	void MuteAudio()
	{
		soundicon.GetComponent<Image> ().sprite = soff;
		audiotext.text ="Sound Off";
		AudioListener.volume=0;_soundOn =false;
	}
	public void MoveToHome(){
		// Invoke finds LoadHome by name after half a second.
		Invoke ("LoadHome", 0.5f);
	}
	void LoadHome(){
		Application.LoadLevel ("MenuPage");
	}
	public void OnMoreGamesClick ()
	{
	}

}
