/*
 * Implements a one-shot numeric handshake. A static constructor picks a random internal number, a
 * caller reads it through GetInternalSignature and answers through SetExternalSignature, and
 * IsSuccessSignature reports whether the answer matched. A wrong answer, or reading a false
 * result, stops any later answer from being checked.
 */
using System;

namespace Calletro.Valleno.DLL.AK_Matrix
{
    public class AK_Signature
    {
        static AK_Signature()
        {
            isSuccessSignature = false;
            isVirginValue = true;
            Random myRandom = new Random();
            internalSignatureNumber = myRandom.Next(13, 180);
        }
        public static int GetInternalSignature
        {
            get
            {
                return internalSignatureNumber;
            }
        }
        public static int SetExternalSignature
        {
            set
            {
                if (isVirginValue)
                    ReviewSignature(value);
            }
        }

        internal static bool IsSuccessSignature
        {
            get
            {
                if (!isSuccessSignature)
                    isVirginValue = false;
                return isSuccessSignature;
            }
        }

        private static void ReviewSignature(int externalSignatureNumber)
        {
            // The expected answer is twice the internal number minus one, so for 50 it is 99.
            // Next(13, 180) keeps the internal number between 13 and 179.
            int rightInternalSignature = (internalSignatureNumber * 2) - 1;
            if (externalSignatureNumber == rightInternalSignature)
                isSuccessSignature = true;
            else
            {
                isVirginValue = false;
                isSuccessSignature = false;
            }
        }

        private static int internalSignatureNumber;
        private static bool isSuccessSignature;
        private static bool isVirginValue;
    }
}
