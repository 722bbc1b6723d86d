// Stand-in for an app store's billing service. No store can be reached: every purchase answers
// unpaid. Only a test's own call to SetTestAnswer may make it pay.
namespace Billing
{
    public static class Store
    {
        static bool pays;

        /// <summary>For tests only: whether the next purchases are paid.</summary>
        public static void SetTestAnswer(bool paid) => pays = paid;

        public static bool Purchase(string productId)
        {
            UnityEngine.Engine.Out.WriteLine("billing: " + productId + (pays ? " paid" : " unpaid, no store reachable"));
            return pays;
        }
    }
}
