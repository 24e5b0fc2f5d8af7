using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Licensing
{
    internal partial class CipherLicenseProvider : LicenseProvider
    {
        private partial class ArithmeticHelpers
        {
            private sealed partial class InverseCalculator
            {
                public static uint ModularInverse(CipherLicenseProvider.ArithmeticHelpers value, uint modulus)
                {
                    uint dividend = modulus;
                    uint divisor = value % modulus;
                    uint lowerCoefficient = 0u;
                    uint upperCoefficient = 1u;
                    while (divisor != 0u)
                    {
                        if (divisor == 1u)
                        {
                            return upperCoefficient;
                        }
                        lowerCoefficient += dividend / divisor * upperCoefficient;
                        dividend %= divisor;
                        if (dividend == 0u)
                        {
                            return 0u;
                        }
                        if (dividend == 1u)
                        {
                            return modulus - lowerCoefficient;
                        }
                        upperCoefficient += divisor / dividend * lowerCoefficient;
                        divisor %= dividend;
                    }
                    return 0u;
                }

                public static ArithmeticHelpers ModularInverseChain(ArithmeticHelpers value, ArithmeticHelpers modulus)
                {
                    if (modulus.Length == 1u)
                    {
                        return (ArithmeticHelpers)ModularInverse(value, modulus.Digits[0]);
                    }
                    ArithmeticHelpers[] coefficients = new ArithmeticHelpers[]
                    {
                        (ArithmeticHelpers)0,
                        (ArithmeticHelpers)1
                    };
                    ArithmeticHelpers[] quotients = new ArithmeticHelpers[2];
                    ArithmeticHelpers[] remainders = new ArithmeticHelpers[]
                    {
                        (ArithmeticHelpers)0,
                        (ArithmeticHelpers)0
                    };
                    int step = 0;
                    ArithmeticHelpers dividend = modulus;
                    ArithmeticHelpers divisor = value;
                    ArithmeticHelpers.ModularReducer reducer = new ArithmeticHelpers.ModularReducer(modulus);
                    while (divisor != 0u)
                    {
                        if (step > 1)
                        {
                            ArithmeticHelpers next = reducer.Subtract(coefficients[0], coefficients[1] * quotients[0]);
                            coefficients[0] = coefficients[1];
                            coefficients[1] = next;
                        }
                        ArithmeticHelpers[] division = DivRem(dividend, divisor);
                        quotients[0] = quotients[1];
                        quotients[1] = division[0];
                        remainders[0] = remainders[1];
                        remainders[1] = division[1];
                        dividend = divisor;
                        divisor = division[1];
                        step++;
                    }
                    if (remainders[0] != 1u)
                    {
                        throw new ArithmeticException(Localization.Resources2.GetString(16184));
                    }
                    return reducer.Subtract(coefficients[0], coefficients[1] * quotients[0]);
                }
            }
        }

        private delegate License LicenseFactory(LicenseContext context, Type type, object instance, bool allowExceptions);

        internal struct ModuleInfo
        {
            public IntPtr Handle;

            public int Identifier;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string ModuleName;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 132)]
            public string ExePath;

            public uint UsageCount;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] Reserved;

            public int GlobalUsage;

            public uint BaseSize;

            public uint ProcessId;

            public IntPtr ParentHandle;

            public CipherLicenseProvider.LicenseRecord PrimaryVersion;

            public CipherLicenseProvider.LicenseRecord SecondaryVersion;

            public CipherLicenseProvider.LicenseRecord TertiaryVersion;

            public bool IsLoaded;

            public CipherLicenseProvider.LicenseRecord FirstLink;

            public CipherLicenseProvider.LicenseRecord LastLink;

            public int LoadCount;

            public int Flags;
        }

        [GeneratedCode("wsdl", "2.0.50727.42")]
        internal delegate void LicenseEventHandler(object sender, CipherLicenseProvider.LicenseEventArgs e);

        internal struct LicenseRecord
        {
            public IntPtr Address;

            public CipherLicenseProvider.ShortName Primary;

            public CipherLicenseProvider.ShortName Secondary;

            public int Ordinal;
        }

        internal struct ShortName
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Label;
        }
    }
}
