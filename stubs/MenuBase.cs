// Stands in for MenuBase of the Facebook SDK's example scenes: the base of the example menus in
// src/Facebook/Unity/Example, drawn with GUILayout, keeping the last result as LastResponse.
using UnityEngine;

namespace Facebook.Unity.Example
{
	public abstract class MenuBase : MonoBehaviour
	{
		public string LastResponse { get; private set; }

		protected abstract void GetGui();

		protected void OnGUI()
		{
			GetGui();
		}

		protected bool Button(string label)
		{
			return GUILayout.Button(label);
		}

		protected void LabelAndTextField(string label, ref string text)
		{
			GUILayout.Label(label);
			text = GUILayout.TextField(text);
		}

		protected void HandleResult(IResult result)
		{
			if (result == null)
				LastResponse = "Null Response";
			else if (!string.IsNullOrEmpty(result.Error))
				LastResponse = "Error: " + result.Error;
			else if (result.Cancelled)
				LastResponse = "Cancelled: " + result.RawResult;
			else
				LastResponse = "Success: " + result.RawResult;
			Debug.Log(LastResponse);
		}
	}
}
