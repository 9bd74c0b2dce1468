/*
 * Holds the shared Logger instance and two certificate policies for the legacy ICertificatePolicy
 * hook of System.Net. Both policies accept a certificate when the reported problem code is 0.
 * SpecialCertificatePolicy also accepts any code found in its allowed list.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace dranotia.Songr.Engines.Grooveshark
{
    public static class Utilities
    {
        /// <summary>
        /// Any call through this instance is subject to the Logger's Conditional attribute.
        /// </summary>
        internal static Logger log = new Logger();

        public class IgnoreCertificatePolicy : ICertificatePolicy
        {
            /// <summary>
            /// Accepts only when no problem was reported; every nonzero code is rejected.
            /// </summary>
            public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest request, int problem)
            {
                return problem == 0;
            }
        }

        public class SpecialCertificatePolicy : ICertificatePolicy
        {
            private CertificateProblem[] allowedProblems;

            public SpecialCertificatePolicy(CertificateProblem[] allowedProblems = null)
            {
                if (allowedProblems == null)
                {
                    // The assignment replaces the parameter itself, so a null argument leaves an
                    // empty list, and only problem 0 is then accepted.
                    allowedProblems = new CertificateProblem[0];
                }
                this.allowedProblems = allowedProblems;
            }

            public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest request, int problem)
            {
                // Zero means the certificate had no problem, so it is accepted before the list is
                // searched.
                if (problem == 0) return true;
                // The int keeps its sign when cast to the long-backed enum, so -2146762495 matches
                // CertEXPIRED.
                return allowedProblems.Contains((CertificateProblem)problem);
            }

            /// <summary>
            /// Backed by long so the negative codes are stored exactly as listed. A code missing
            /// from this list can never be allowed.
            /// </summary>
            public enum CertificateProblem : long
            {
                CertCHAINING = -2146762486L,
                CertCN_NO_MATCH = -2146762481L,
                CertCRITICAL = -2146762491L,
                CertEXPIRED = -2146762495L,
                CertISSUERCHAINING = -2146762489L,
                CertMALFORMED = -2146762488L,
                CertPATHLENCONST = -2146762492L,
                CertPURPOSE = -2146762490L,
                CertREVOCATION_FAILURE = -2146762482L,
                CertREVOKED = -2146762484L,
                CertROLE = -2146762493L,
                CertUNTRUSTEDCA = -2146762478L,
                CertUNTRUSTEDROOT = -2146762487L,
                CertUNTRUSTEDTESTROOT = -2146762483L,
                CertVALIDITYPERIODNESTING = -2146762494L,
                CertWRONG_USAGE = -2146762480L
            }
        }
    }
}
