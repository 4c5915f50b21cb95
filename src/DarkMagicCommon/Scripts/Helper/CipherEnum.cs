/*
 * Defines ConfirmationType, where Content_And_Title follows OK implicitly and so equals 2.
 */
using System.Security.Cryptography;

    public enum ConfirmationType
    {

        OK_And_Canel = 0,
        OK = 1,
        Content_And_Title
    }
