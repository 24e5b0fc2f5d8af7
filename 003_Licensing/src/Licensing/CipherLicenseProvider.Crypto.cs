/*
 * Converts license values to and from an encrypted text form, and adds small static helpers that
 * each forward to one member. CryptoHelper keeps the license values in fields. SaveEncrypted
 * writes them as key/value text through AppendKey and AppendValue, encodes the text as UTF-16,
 * encrypts it with Rijndael in CBC mode and returns Base64; LoadEncrypted runs those steps
 * backwards and sets each field whose key it finds. Both sides take their keys from the static
 * strings in LicenseFieldNames. KeyBlockValidator only holds fields, and the helpers at the end
 * cast their object arguments to the expected type before forwarding.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Licensing
{
    internal partial class CipherLicenseProvider : LicenseProvider
    {
        #region CipherLicenseProvider自动保护文件

        /// <summary>
        /// Every field below is set once, when the class is first used, from the string that
        /// Localization.Resources2.eyVAkdTosJ returns for its literal. The fields are static and
        /// not readonly, so a change to one changes the key that both SaveEncrypted and
        /// LoadEncrypted use.
        /// </summary>
        internal class LicenseFieldNames // Encryption-related String!
        {
            internal static string KeyName01 = Localization.Resources2.eyVAkdTosJ("37070110770b70870c040a8a160216980f061e9521061e9b1f0d1eae2c152cb736203ec861306d4f25");
            internal static string KeyName02 = Localization.Resources2.eyVAkdTosJ("370d01250b77088e0304139d18091da313081aa514001ead202e3ec87330224c2929");
            internal static string KeyName03 = Localization.Resources2.eyVAkdTosJ("370801160106092309501ca21c011ca21c0b00a31d0b1dae212b2a8e2e2f508b");
            internal static string KeyName04 = Localization.Resources2.eyVAkdTosJ("370d022f0d080d38090b1cab1001138e111e118e1f1405b322031eac0106138e");
            internal static string KeyName05 = Localization.Resources2.eyVAkdTosJ("370b010e0e0108390d0b0d9a1104158f020d0c8e1f1d2cb7351225b60e018c4137324b");
            internal static string KeyName06 = Localization.Resources2.eyVAkdTosJ("37051e020203179414031ead3234118e371226b23601240d372168cb723b2c882b3b2b49");
            internal static string KeyName07 = Localization.Resources2.eyVAkdTosJ("37071f17310b711f020f198e3c04911e3a0619bc190315b837151da44417213f1c1f3c3e8b3337");
            internal static string KeyName08 = Localization.Resources2.eyVAkdTosJ("370b0322060b04a50410489008033932110a0da74e052c9b3f141fa30a031ab62102112c8e");
            internal static string KeyName09 = Localization.Resources2.eyVAkdTosJ("370a2741160f1a8e030f179014322bb8351295090d096f112b6af26c040a3f0c2c1d3f23222c816f2f2e8a04091839371aa70651");
            internal static string KeyName10 = Localization.Resources2.eyVAkdTosJ("37050b0d170bbe4811173717330b961b130f0a50091116a21106101f00291fba06090c3c270f3c");
            internal static string KeyName11 = Localization.Resources2.eyVAkdTosJ("3707080d0b01165f0d0b001c5401348317051cb2333c2df520110cb6342c0f8b");
            internal static string KeyName12 = Localization.Resources2.eyVAkdTosJ("37070c0a231b922f0a01119d2e0d209e1c1608950d1fa329251a140a17371e972c1e09");
            internal static string KeyName13 = Localization.Resources2.eyVAkdTosJ("370d17042f13133e3e0404053114021e102f031a132e068d3f031ca92933584d");
            internal static string KeyName14 = Localization.Resources2.eyVAkdTosJ("3700230b130b2f520f031c992f023697070096382d20061a5e091213711a380d35372620");
            internal static string KeyName15 = Localization.Resources2.eyVAkdTosJ("370310360d1094260f05161a21159c040f39160d953f1105080f0d3112193c");
            internal static string KeyName16 = Localization.Resources2.eyVAkdTosJ("3704071c0d0c2c1405160c341f1936076526100995350112b128072c2d071b250e29");
            internal static string KeyName17 = Localization.Resources2.eyVAkdTosJ("37050c25220b19340b38210f1515041e100110193a16110f18021c68");
            internal static string KeyName18 = Localization.Resources2.eyVAkdTosJ("3707040609152f1b04012057040336070c010e26152e392f14266d3f04350e0f63");
            internal static string KeyName19 = Localization.Resources2.eyVAkdTosJ("37070b2b0510290d0a10480712172c170629040f08331f1e270f06316e21385f01380d2a");
            internal static string KeyName20 = Localization.Resources2.eyVAkdTosJ("37051e0a1431510a3f36071f317d1309022c282a3927410828241f44112a3546072d3d");
            internal static string KeyName21 = Localization.Resources2.eyVAkdTosJ("37051a011the01171212110000001325033b33151d2e2073343230153b08093629383c");
            internal static string KeyName22 = Localization.Resources2.eyVAkdTosJ("370c030d030f91171d12103c1b0d019e010335722a10071d9a130c21281e0b320319543d13");
            internal static string KeyName23 = Localization.Resources2.eyVAkdTosJ("3707111a31010a3b1f1020321503102b15010c0e2f1e23102a041c3c2501143f591f");
            internal static string KeyName24 = Localization.Resources2.eyVAkdTosJ("370d130d110900353a");
            internal static string KeyName25 = Localization.Resources2.eyVAkdTosJ("3707041931152739141e0a530b0c3826090b2031072e0b321e38112958");
            /// <summary>
            /// The ten keys from here to IsActiveKey are the ones SaveEncrypted writes and
            /// LoadEncrypted compares against. Matching is exact string equality, so the order of
            /// pairs in a payload makes no difference when it is loaded.
            /// </summary>
            internal static string LicenseTypeKey = Localization.Resources2.eyVAkdTosJ("370a021a0c5d");
            internal static string UserCountKey = Localization.Resources2.eyVAkdTosJ("370a110a08595c");
            internal static string VersionKey = Localization.Resources2.eyVAkdTosJ("370d1708095c5179");
            internal static string ProductEditionKey = Localization.Resources2.eyVAkdTosJ("37060c1333035c597c7130");
            internal static string SerialNumberKey = Localization.Resources2.eyVAkdTosJ("3703201b5d0a0d0d2e2318155a1e251d5b2f1c5d0f091c1a2c12");
            internal static string CreatedDateKey = Localization.Resources2.eyVAkdTosJ("3707100231011516001c0f1f0f1e3d0a127d2f0e0415002a381d25");
            internal static string LastCheckDateKey = Localization.Resources2.eyVAkdTosJ("371e010e1b132c5a5e341c1e3e1117383d1023152c0527");
            internal static string OwnerNameKey = Localization.Resources2.eyVAkdTosJ("370715070b0b253d3d3c2d282e0b01162a141a2d331d08026a13");
            internal static string ExpiryDateKey = Localization.Resources2.eyVAkdTosJ("3707230b4628043d0a0b2f2130183521153d2e620f072e091f26175302052b38433e");
            internal static string IsActiveKey = Localization.Resources2.eyVAkdTosJ("370f392c18333104062b067b252c2d1119283730540d183b1b0a3a28");
            internal static string KeyName26 = Localization.Resources2.eyVAkdTosJ("370226342b39642132203036243a2b2f20330031310d0116161003");
            internal static string KeyName27 = Localization.Resources2.eyVAkdTosJ("37092e0701102734172f2f331724062c202e01311e3520350b283549173b33062d19");
        }
        #region Internal classes

        /// <summary>
        /// Holds one license's values. It turns them into an encrypted Base64 string and reads them
        /// back from one, and the caller supplies the key and IV each time.
        /// </summary>
        internal class CryptoHelper
        {
            #region 构造函数和属性的定义

            /// <summary>
            /// The constructor sets the starting values. LoadEncrypted overwrites only the fields
            /// whose key appears in the payload, so any field not in the payload keeps its earlier
            /// value.
            /// </summary>
            internal DateTime CreatedDate;
            internal DateTime LastCheckDate;
            internal DateTime ExpiryDate;
            /// <summary>
            /// LicenseType, UserCount, Version and ProductEdition start at 0, except Version, which
            /// the constructor sets to 1. All four are read with ParseInt.
            /// </summary>
            internal int LicenseType;
            internal int UserCount;
            internal int Version;
            /// <summary>
            /// Unsigned and read with ParseULong, so text with a minus sign throws an
            /// OverflowException, which LoadEncrypted turns into a false result.
            /// </summary>
            internal UInt64 SerialNumber;
            internal int ProductEdition;
            /// <summary>
            /// Written as it is by AppendValue. When loading, the text is split on '|', so a name
            /// that contains '|' is cut in two and the pairs that follow shift by one.
            /// </summary>
            internal string OwnerName;
            internal bool IsActive;
            #endregion
            #region 对传入的参数进行解码，需要和加密时的方式对应

            /// <summary>
            /// Working text for SaveEncrypted. It holds the growing key/value text, and after the
            /// call it holds the Base64 result. AppendKey checks its length to decide whether to
            /// add a separator, so it has to be empty before the first key.
            /// </summary>
            private string payloadBuffer;

            public CryptoHelper()
            {
                // Uses the local date with the time of day removed, so a new instance compares
                // equal to any other instance created on the same local day.
                CreatedDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                LastCheckDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // Starts at a fixed year far in the past, so a new instance counts as expired
                // until an ExpiryDate is loaded or set.
                ExpiryDate = new DateTime(1700, 1, 1);
                Version = 1;
                OwnerName = "";
                IsActive = true;
                payloadBuffer = "";
            }

            /// <summary>
            /// e is the Base64 ciphertext, g the key and m the IV. A false result comes only from
            /// the pair-parsing loop. Errors in Base64 decoding or decryption happen before the try
            /// block and are thrown to the caller.
            /// </summary>
            internal bool LoadEncrypted(string e, byte[] g, byte[] m)
            {
                byte[] p = Convert.FromBase64String(e);

                // RijndaelManaged defaults to a 128-bit block and PKCS7 padding. The key therefore
                // has to be 16, 24 or 32 bytes and the IV 16 bytes, or creating the decryptor
                // throws.
                System.Security.Cryptography.RijndaelManaged q =
                    new System.Security.Cryptography.RijndaelManaged();
                q.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform r = q.CreateDecryptor(g, m);

                System.IO.MemoryStream s = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream t =
                    new System.Security.Cryptography.CryptoStream(s, r,
                    System.Security.Cryptography.CryptoStreamMode.Write);
                t.Write(p, 0, p.Length);
                // FlushFinalBlock handles the last block and removes the padding. With a wrong key
                // or IV the padding check usually fails here and throws a CryptographicException.
                t.FlushFinalBlock();

                // The plaintext bytes are copied out before either stream is closed.
                byte[] u = s.ToArray();
                s.Close();
                t.Close();

                // Only the parameter is reused here to hold the plaintext, so the caller's string
                // is not changed.
                e = System.Text.Encoding.Unicode.GetString(u, 0, u.Length);

                string[] v;
                int w;
                try
                {
                    // The parts are read as pairs: an even index is a key and the next odd index
                    // is its value. With 21 parts, for example, the loop runs for w from 0 to 9
                    // and the last part is never read. Keys that match none of the ten are
                    // skipped.
                    v = e.Split('|');
                    for (w = 0; w < v.Length / 2; w++)
                    {
                        if (v[w * 2] == LicenseFieldNames.LicenseTypeKey)
                        {
                            LicenseType = ParseInt(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.UserCountKey)
                        {
                            UserCount = ParseInt(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.VersionKey)
                        {
                            Version = ParseInt(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.ProductEditionKey)
                        {
                            ProductEdition = ParseInt(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.SerialNumberKey)
                        {
                            SerialNumber = ParseULong(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.CreatedDateKey)
                        {
                            CreatedDate = ParseDate(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.LastCheckDateKey)
                        {
                            LastCheckDate = ParseDate(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.ExpiryDateKey)
                        {
                            ExpiryDate = ParseDate(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.IsActiveKey)
                        {
                            IsActive = ParseBool(v[w * 2 + 1]);
                        }
                        else if (v[w * 2] == LicenseFieldNames.OwnerNameKey)
                        {
                            OwnerName = v[w * 2 + 1];
                        }
                    }
                }
                catch
                {
                    // A pair that fails to parse ends the loop, but fields set by earlier pairs
                    // keep their new values, so a false result can leave the instance partly
                    // updated.
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Returns true only when the text equals one fixed string produced by
            /// Localization.Resources2.eyVAkdTosJ. Any other text, including null, gives false and
            /// never throws.
            /// </summary>
            internal bool ParseBool(string e)
            {
                if (
                    e == Localization.Resources2.eyVAkdTosJ("370c040908662b582f3c273e0c10392c0007273105062d481c251c2f"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            /// <summary>
            /// Convert.ToInt32 returns 0 for null, throws FormatException for text that is not a
            /// number, and throws OverflowException for values outside the int range.
            /// </summary>
            internal int ParseInt(string e)
            {
                return Convert.ToInt32(e);
            }

            internal UInt64 ParseULong(string e)
            {
                return Convert.ToUInt64(e);
            }

            /// <summary>
            /// Reads characters 0 to 3 as the year, 4 and 5 as the month, and 6 and 7 as the day.
            /// Text shorter than eight characters throws ArgumentOutOfRangeException, and so does a
            /// month or day outside the calendar. Characters after position 7 are ignored.
            /// </summary>
            internal DateTime ParseDate(string e)
            {
                string g = e.Substring(0, 4);
                string m = e.Substring(4, 2);
                string p = e.Substring(6, 2);
                return new DateTime(Convert.ToInt32(g), Convert.ToInt32(m), Convert.ToInt32(p));
            }

            #endregion
            #region 对License文件里的数据进行Encode

            /// <summary>
            /// e is the key and g the IV, with the same length rules as in LoadEncrypted. The ten
            /// pairs are written in a fixed order, and OwnerName goes last.
            /// </summary>
            internal string SaveEncrypted(byte[] e, byte[] g)
            {
                // Clearing the buffer first means the first AppendKey adds no leading separator
                // and no earlier payload carries over.
                payloadBuffer = "";

                AppendKey(LicenseFieldNames.LicenseTypeKey);
                AppendValue(LicenseType);
                AppendKey(LicenseFieldNames.UserCountKey);
                AppendValue(UserCount);
                AppendKey(LicenseFieldNames.VersionKey);
                AppendValue(Version);
                AppendKey(LicenseFieldNames.ProductEditionKey);
                AppendValue(ProductEdition);
                AppendKey(LicenseFieldNames.SerialNumberKey);
                AppendValue(SerialNumber);
                AppendKey(LicenseFieldNames.CreatedDateKey);
                AppendValue(CreatedDate);
                AppendKey(LicenseFieldNames.LastCheckDateKey);
                AppendValue(LastCheckDate);
                AppendKey(LicenseFieldNames.ExpiryDateKey);
                AppendValue(ExpiryDate);
                AppendKey(LicenseFieldNames.IsActiveKey);
                AppendValue(IsActive);
                AppendKey(LicenseFieldNames.OwnerNameKey);
                // A null OwnerName does not count as a string in AppendValue, so it reaches the
                // throw and the save fails.
                AppendValue(OwnerName);

                // Encoding.Unicode is UTF-16 little-endian, so each character becomes two bytes.
                // LoadEncrypted decodes with the same encoding.
                byte[] m = System.Text.Encoding.Unicode.GetBytes(payloadBuffer);

                System.Security.Cryptography.RijndaelManaged p =
                    new System.Security.Cryptography.RijndaelManaged();
                p.Mode = System.Security.Cryptography.CipherMode.CBC;
                System.Security.Cryptography.ICryptoTransform q = p.CreateEncryptor(e, g);

                System.IO.MemoryStream r = new System.IO.MemoryStream();
                System.Security.Cryptography.CryptoStream s =
                    new System.Security.Cryptography.CryptoStream(r, q,
                    System.Security.Cryptography.CryptoStreamMode.Write);
                s.Write(m, 0, m.Length);
                // The final padded block is written only when this call runs. If it were skipped,
                // ToArray would return ciphertext missing its last block.
                s.FlushFinalBlock();

                byte[] t = r.ToArray();
                r.Close();
                s.Close();

                // The Base64 text replaces the plain key/value text in the buffer and is also
                // returned.
                payloadBuffer = Convert.ToBase64String(t);

                return payloadBuffer;
            }

            /// <summary>
            /// Adds a separator before the key only when the buffer already has text, so pairs are
            /// joined with no leading separator at the start.
            /// </summary>
            internal void AppendKey(string e)
            {
                if (payloadBuffer.Length > 0)
                {
                    payloadBuffer += Localization.Resources2.eyVAkdTosJ("3607");
                }
                payloadBuffer += e;
            }

            internal void AppendValue(object e)
            {
                // A separator always goes between a key and its value, and the value is added
                // right after it.
                payloadBuffer += Localization.Resources2.eyVAkdTosJ("3401");

                // The type is checked on the boxed value. int, DateTime, UInt64, string and bool
                // are handled, and anything else, including null, reaches the throw.
                if (e is int)
                {
                    payloadBuffer += ((int)e).ToString();
                }
                else if (e is DateTime)
                {
                    // Year, month and day are each formatted with their own format string from
                    // Localization.Resources2.eyVAkdTosJ and joined with nothing between them.
                    // ParseDate reads them back by fixed positions 0 to 3, 4 to 5 and 6 to 7.
                    payloadBuffer += ((DateTime)e).Year.ToString(
                        Localization.Resources2.eyVAkdTosJ("350523080b0b53")) +
                        ((DateTime)e).Month.ToString(Localization.Resources2.eyVAkdTosJ("353319103b38087b")) +
                        ((DateTime)e).Day.ToString(Localization.Resources2.eyVAkdTosJ("353f241c4c05183c2e"));
                }
                else if (e is UInt64)
                {
                    payloadBuffer += ((UInt64)e).ToString();
                }
                else if (e is string)
                {
                    payloadBuffer += e.ToString();
                }
                else if (e is bool)
                {
                    // Each bool value maps to one of two fixed strings. ParseBool gives true only
                    // for text equal to the string it compares against.
                    if ((bool)e)
                    {
                        payloadBuffer += Localization.Resources2.eyVAkdTosJ("3e0e0b0b5c");
                    }
                    else
                    {
                        payloadBuffer += Localization.Resources2.eyVAkdTosJ("33041e1c1270410723032f0c39");
                    }
                }
                else
                {
                    throw new Exception(Localization.Resources2.eyVAkdTosJ("531107153534682c331b1b050d020d152b2f331e002634"));
                }
            }

            #endregion
        }

        private partial class KeyBlockValidator
        {
            #region 哈希验证相关的一些数据

            internal string ProductName;
            /// <summary>
            /// Untyped, so the type of its elements is not checked when they are read or written.
            /// </summary>
            internal ArrayList ActivationList;
            internal bool FlagA01;
            internal bool FlagA02;
            internal bool FlagA03;
            internal bool FlagA04;
            internal bool FlagA05;
            internal string LicenseText01;
            internal bool FlagA06;
            internal bool FlagA07;
            internal bool FlagA08;
            internal bool FlagA09;
            internal bool FlagA10;
            internal bool FlagA11;
            internal bool FlagA12;
            internal bool FlagA13;
            internal string LicenseText02;
            internal bool FlagA14;
            internal bool FlagA15;
            internal bool FlagA16;
            internal string LicenseText03;
            internal bool FlagA17;
            internal int CounterA01;
            internal string LicenseText04;
            internal int CounterA02;
            internal int CounterA03;
            internal bool FlagA18;
            internal bool FlagA19;
            internal int CounterA04;
            internal bool FlagA20;
            internal DateTime CheckDateA01;
            internal bool FlagA21;
            internal int CounterA05;
            internal bool FlagA22;
            internal int CounterA06;
            internal bool FlagA23;
            internal int CounterA07;
            internal bool FlagA24;
            internal int CounterA08;
            internal bool FlagA25;
            internal bool FlagA26;
            internal bool FlagA27;
            internal bool FlagA28;
            internal bool FlagA29;
            internal bool FlagA30;
            internal bool FlagA31;
            internal bool FlagA32;
            internal bool FlagA33;
            internal bool FlagA34;
            internal bool FlagA35;
            internal bool FlagA36;
            internal bool FlagB01;
            internal bool FlagB02;
            internal bool FlagB03;
            internal bool FlagB04;
            internal bool FlagB05;
            internal string LicenseText05;
            internal string LicenseText06;
            internal string LicenseText07;
            internal string LicenseText08;
            internal string LicenseText09;
            internal string LicenseText10;
            internal string LicenseText11;
            internal string LicenseText12;
            internal string LicenseText13;
            internal string LicenseText14;
            internal string LicenseText15;
            internal string LicenseText16;
            internal string LicenseText17;
            /// <summary>
            /// Untyped Hashtable: keys and values are plain objects, and a lookup with a missing
            /// key returns null.
            /// </summary>
            internal Hashtable LicenseTable;

            #endregion
        }

        #endregion
        /// <summary>
        /// Like the other helpers marked NoInlining, it keeps the JIT from inlining the call, so
        /// the call stays a separate method frame. An argument of the wrong type throws
        /// InvalidCastException when it is cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFloatingLicense(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).FloatingLicense = g; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyLicenseKey(object e, object g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).egVN2bMast((string)g); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHardwareId(object e, object g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).HardwareID = (string)g; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTrialFlag(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).ejBEDT4VRP(g); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSilentFlag(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).eifEck3r4E(g); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetValidatedFlag2(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).exsEwn8BEU(g); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetExpiredFlag(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).egjEGGfNPN(g); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRevokedFlag(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).e0TEy7JRib(g); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLicenseFlag(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).eiEECNnL3B(g); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCheckedFlag(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).ecNEskv8RW(g); }
        /// <summary>
        /// Passes the int straight to envE6t0MkK and does no range check of its own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRetryCount(object e, int g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).envE6t0MkK(g); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDebugFlag(object e, bool g) { ((eEh01SaIioco9XWS2j.LicenseHolder)e).e5WEnDIy6I(g); }
        /// <summary>
        /// RunFirstCheck through RunFourthCheck each cast to their own check type and call one
        /// method with no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunFirstCheck(object e) { ((LicenseCheckA)e).eB24QoSNCo(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunSecondCheck(object e) { ((LicenseCheckB)e).eZKDVLjqnS(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunThirdCheck(object e) { ((LicenseCheckC)e).esCDkkmUXe(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunFourthCheck(object e) { ((LicenseCheckD)e).e7y4uYts38(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProcessName(object e) { return ((System.Diagnostics.Process)e).ProcessName; }
        /// <summary>
        /// Returns an array of Process objects, which is empty when no running process has the name
        /// given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetProcessesByName(object e) { return System.Diagnostics.Process.GetProcessesByName((string)e); }
        /// <summary>
        /// Math.Abs throws OverflowException for int.MinValue, because its positive value does not
        /// fit in an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int AbsoluteValue(int e) { return Math.Abs(e); }
        /// <summary>
        /// Gives a negative number, zero or a positive number. DateTime.Compare looks only at ticks
        /// and ignores the DateTime Kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int CompareDates(DateTime e, DateTime g) { return DateTime.Compare(e, g); }
        /// <summary>
        /// True when e is the same as g or later. Like Compare, it ignores the Kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotBefore(DateTime e, DateTime g) { return e >= g; }
        /// <summary>
        /// Fixed results with no NoInlining attribute, so the JIT may inline these, unlike the
        /// helpers around them.
        /// </summary>
        internal static bool AlwaysTrue() { return true; }
        internal static bool AlwaysFalse() { return false; }
        /// <summary>
        /// This helper and the ones after it each do one step of SaveEncrypted's encryption: set
        /// the mode, create the encryptor, get the UTF-16 encoding and its bytes, write, flush the
        /// final block, copy out the bytes, close, then Base64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCipherMode2(object e, System.Security.Cryptography.CipherMode g) { ((System.Security.Cryptography.SymmetricAlgorithm)e).Mode = g; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CreateEncryptorFor(object e, object g, object m) { return ((System.Security.Cryptography.SymmetricAlgorithm)e).CreateEncryptor((byte[])g, (byte[])m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUnicodeEncoding2() { return System.Text.Encoding.Unicode; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEncodedBytes2(object e, object g) { return ((System.Text.Encoding)e).GetBytes((string)g); }
        /// <summary>
        /// m is the offset into the byte array and p the number of bytes to write.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteBytes(object e, object g, int m, int p) { ((System.IO.Stream)e).Write((byte[])g, m, p); }
        /// <summary>
        /// Has to run before ToByteArray on the underlying MemoryStream, or the last padded block
        /// is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushCryptoStream(object e) { ((System.Security.Cryptography.CryptoStream)e).FlushFinalBlock(); }
        /// <summary>
        /// MemoryStream.ToArray returns a new copy of the contents, so later writes to the stream
        /// do not change the array it returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToByteArray(object e) { return ((System.IO.MemoryStream)e).ToArray(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseStream2(object e) { ((System.IO.Stream)e).Close(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToBase64(object e) { return System.Convert.ToBase64String((byte[])e); }
        /// <summary>
        /// Return fixed values and ignore all license state.
        /// </summary>
        internal static bool IsAlwaysValid() { return true; }
        internal static bool IsNeverValid() { return false; }
        #endregion
    }
}
