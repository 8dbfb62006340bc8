/*
 * Example menu that reads a product string from a text field and, on button press, requests a
 * Canvas payment for quantity one, sending the outcome to HandleResult.
 */
using UnityEngine;
using Facebook.Unity;

namespace Facebook.Unity.Example 
{
    class Pay : MenuBase
    {
		string payProduct = string.Empty;
		
		protected override void GetGui()
        {
            LabelAndTextField("Product: ", ref this.payProduct);
            if (Button("Call Pay"))
            {
                CallFBPay();
            }
            GUILayout.Space(10);
        }
        void CallFBPay()
        {

            FB.Canvas.Pay(payProduct, "purchaseitem", 1, null, null, null, null, null, HandleResult);
        }
	}

}
