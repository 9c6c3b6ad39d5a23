/*
 * Exception that carries the LicenseState which caused it, exposed through State; it sets no
 * message of its own.
 */
using System;
using dradario.licensing;

namespace SyreRen
{
    class LicenseStateException : Exception
    {
        LicenseState _state;

        public LicenseStateException(LicenseState state)
        {
            _state = state;
        }

        public LicenseState State
        {
            get { return _state; }
        }
    }
}
