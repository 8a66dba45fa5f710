using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HomeMenuTests : SceneTest {

	// The level-details panel as the home scene holds it: each text under a parent that carries GAui.
	static LevelDetails Panel (int mode, int cost = 1) {
		LevelData data = Make<LevelData> ("LevelData");
		data.SelectedGameMode = mode;
		data.LevelInt = 4;
		data.Best = 120;
		data.Cost = cost;
		data.GoldReq = 300;
		data.SilverReq = 200;
		data.BronzeReq = 100;
		data.GoldRew = 30;
		data.SilverRew = 20;
		data.BronzeRew = 10;
		data.checkpointnumber = 3;
		LevelDetails panel = Make<LevelDetails> ("LevelDetails");
		panel.gameObject.AddComponent<GAui> ();
		foreach (string text in new[] { "BestScore", "GoldReqText", "SilverReqText", "BronzeReqText", "GoldRewText", "SilverRewText", "BronzeRewText", "CostRewText" }) {
			Set (panel, text, Make<Text> (text, Make<GAui> (text + "Parent", panel)));
		}
		panel.ModeTitle = Make<Text> ("ModeTitle", panel);
		panel.barraoro = new GameObject ("barraoro");
		panel.barraplata = new GameObject ("barraplata");
		panel.barrabronce = new GameObject ("barrabronce");
		panel.SaverMap = Make<ScrollMapPosition> ("Map");
		return panel;
	}

	[Fact]
	public void DetailsShowTheChosenLevel () {
		LevelDetails panel = Panel (9);
		panel.ReciveUpdateData ();
		Assert.Equal ("CountDown", panel.ModeTitle.text);
		Assert.Equal ("Best: 120", panel.BestScore.text);
		Assert.Equal (new[] { "300", "200", "100", "30", "20", "10" }, new[] { panel.GoldReqText.text, panel.SilverReqText.text, panel.BronzeReqText.text, panel.GoldRewText.text, panel.SilverRewText.text, panel.BronzeRewText.text });
		Assert.False (panel.barraplata.activeSelf);
		Assert.False (panel.barrabronce.activeSelf);
		Assert.True (panel.barraoro.activeSelf);
		Assert.True (panel.BestScore.GetComponentInParent<GAui> ().movedIn);
		Assert.True (panel.BronzeRewText.GetComponentInParent<GAui> ().movedIn);
		Assert.True (panel.GetComponent<GAui> ().movedIn);
	}
}
