// Stand-in for the phone's app store (in-app billing), which InAppPaymentSe3 asks to sell the
// full version. No store is reachable here, so it always answers unpaid: the reply is never
// "SUCCESS". Only a test's own JavaMessage("SUCCESS") to "Engine" can unlock the full version.
using UnityEngine;

namespace Billing
{
	public static class AppStore
	{
		// Any reply other than "SUCCESS" leaves the game in the free version.
		private const string replyUnpaid = "CANCELED";

		/// <summary>
		/// Sends the answer at once to the method replyMethod of the object named replyObject,
		/// the way the phone's side sends JavaMessage to "Engine".
		/// </summary>
		public static void Purchase(string productId, string replyObject, string replyMethod)
		{
			GameObject receiver = GameObject.Find(replyObject);
			if (receiver != null)
			{
				receiver.SendMessage(replyMethod, replyUnpaid);
			}
		}
	}
}
