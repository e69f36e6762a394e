// Stand-in for Unity's Android bridge, which here is the billing stand-in: the activity that took
// "pay" answers unpaid, by sending cancelPay by name to the object that holds SbyPort, as the
// Android side did. Only a test may set PayAnswer to "successPay". "exit" ends the player.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        /// <summary>The message that answers a pay: cancelPay unless a test sets it.</summary>
        public static string PayAnswer = "cancelPay";

        // The script whose object takes the answer.
        private const string Receiver = "SbyPort";

        public void Call(string method, params object[] args)
        {
            if (method == "exit") { Application.Quit(); return; }
            if (method != "pay") return;
            string answer = PayAnswer;
            PlayerLoop.Post(() =>
            {
                foreach (GameObject g in PlayerLoop.Roots())
                    foreach (Component c in g.components.ToArray())
                        if (c.GetType().Name == Receiver) { PlayerLoop.SendMessage(g, answer); return; }
            });
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { }
        public T GetStatic<T>(string field) where T : AndroidJavaObject, new() { return new T(); }
    }
}
