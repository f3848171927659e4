using System;

namespace QuanoVio.CephPro.CloudStore
{
    /// <summary>
    /// The signed-in user's transfers to the object storage; the patient screen hands it the user
    /// center's UpdateSurplus, through which the space the user's files take is reported.
    /// </summary>
    public class OssFileTransfer
    {
        /// <summary>
        /// The user whose storage this is (the doctor's phone number).
        /// </summary>
        public string UserName { get; }

        /// <summary>
        /// Reports a usage (expansion id, amount) to the user center; true when it was recorded.
        /// </summary>
        public Func<int, float, bool> UpdateSurplusHanlder { get; set; }

        public OssFileTransfer(string userName)
        {
            UserName = userName;
        }
    }
}
