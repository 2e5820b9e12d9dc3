using System;

using Android.App;

namespace mitaVo
{
    // The online order (generalConfrimOrder): the order goes to the restaurant and a copy returns to the customer,
    // naming the restaurant and its location. Sending is emailAsyncClass's.
    public class emailReturnClassAsyncClass : emailAsyncClass
    {
        /// <summary>
        /// restLocation is passed as the business name, so the customer's copy says the details
        /// were sent to the restaurant's location. Mail is already being sent when this body runs.
        /// </summary>
        public emailReturnClassAsyncClass(Activity context, string restEmail, string subject, string body, string doneText, string progressText,
            string restrType, string cusEmail, string cusSubject, string cusName, string restLocation, string ccEmail, string bccEmail)
            : base(context, restEmail, subject, body, doneText, progressText, cusEmail, cusSubject, cusName, restLocation, ccEmail, bccEmail)
        {
        }
    }
}
