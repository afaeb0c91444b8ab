/*
 * Extension helpers for strings cover empty checks, comparisons, Base64, a key-driven XOR
 * scrambler, incrementing and padding of trailing digit or letter runs, GZip-plus-Base64 packing,
 * SecureString conversion and a nested cipher class whose output is text built from formatted
 * bytes. Most methods route each step through small helper calls and take modes, offsets and flags
 * from ConstantTable or ParameterIds, so behaviour depends on those tables. Scramble uses
 * EncryptAes to derive its key stream, Pad combines TakeCharacters, GetCharPredicate and the two
 * increment methods, and the cipher class pads its key and vector with its own PadToLength. The
 * shared static state is the alphabet array and the selector cached in CharMapper.indexSelector.
 */
namespace alleBex
{
    /// <summary>
    /// General extension methods for strings.
    /// </summary>
    internal static partial class StringExtensions
    {
        /// <summary>
        /// Built once when the type is first used: the ints that IsoProjector yields for two table
        /// values are each cast to a char by CharMapper.CharFromInt and collected into an array.
        /// Alphabet2 exposes this array.
        /// </summary>
        private static readonly char[] alphabet = global::System.Linq.Enumerable.ToArray<char>(global::System.Linq.Enumerable.Select<int, char>(IsoProjector.Invoke(ConstantTable.Get(39724), ConstantTable.Get(39728)), new global::System.Func<int, char>(CharMapper.Instance.CharFromInt)));

        /// <summary>
        /// Convenience wrapper for string.IsNullOrEmpty.
        /// </summary>
        public static bool IsNullOrEmpty(this string text)
        {
            // The result of InstanceHolder66 decides the outcome, and OrIfEmpty, FromBase64,
            // Scramble, ToSecureString and the cipher's Decrypt call the same helper, so they all
            // agree on what counts as empty.
            return ((InstanceHolder66.Invoke(text)));
        }

        /// <summary>
        /// Returns the string itself if it is not empty,
        /// otherwise the given fallback value.
        /// </summary>
        public static string OrIfEmpty(this string text, string ifEmpty)
        {
            // The outcome of that one check is all that selects the branch, and ifEmpty is
            // returned as given, even when it is null.
            if (!InstanceHolder66.Invoke(text))
            {
                return ((text));
            }

            return ((ifEmpty));
        }

        public static bool ContainsInvariant(this string text, string matchText)
        {
            // The comparison mode is a table value cast to StringComparison, and the same helper
            // is used for each candidate in ContainsAny.
            return ((StateHolder114.Invoke(text, matchText, (global::System.StringComparison)ConstantTable.Get(39404))));
        }

        public static bool ContainsAny(this string text, params string[] matchTexts)
        {
            // The matcher captures text so that Any can test each candidate through MatchesValue.
            // Any stops at the first hit, returns false for an empty params array and throws
            // ArgumentNullException when matchTexts itself is null.
            ValueMatcher matcher = new ValueMatcher();
            matcher.text = text;
            return (global::System.Linq.Enumerable.Any<string>(((global::System.Collections.Generic.IEnumerable<string>)(matchTexts)), ((global::System.Func<string, bool>)(matcher.MatchesValue))));
        }

        /// <summary>
        /// Compares the string with another one. A null string is treated as empty.
        /// </summary>
        public static bool IsEqualTo(this string text, string value)
        {
            // A null left side is replaced by "" so the comparison helper never receives null
            // there, while value is passed on unchanged.
            string current = text;
            if (text == null)
            {
                current = "";
            }

            // The helper's integer result is turned into 1 or 0 by comparing it with one table
            // value, and that flag is compared with a second table value, so both constants
            // together decide the returned bool.
            return ((StaticHolder0263.Run(current, value, (global::System.StringComparison)ConstantTable.Get(39408)) == ConstantTable.Get(39412) ? 1 : 0) == ConstantTable.Get(39416));
        }

        public static bool EndsWithInvariant(this string text, string matchText)
        {
            // Same pattern as ContainsInvariant, with the comparison mode read from its own table
            // slot.
            return ((EndsWithProxy.Run(text, matchText, (global::System.StringComparison)ConstantTable.Get(39420))));
        }

        public static bool StartsWithInvariant(this string text, string matchText)
        {
            // Mirrors EndsWithInvariant, with a separate table slot for the comparison mode.
            return ((StaticInstanceHolder004.Run(text, matchText, (global::System.StringComparison)ConstantTable.Get(39424))));
        }

        public static string FromBase64(this string text)
        {
            // Empty input returns "" before any helper runs. Other text goes first through
            // StaticHolder81, then through EncodingConverter together with the object from
            // InstanceHolder11610, and finally through StaticHolder0654 to produce the string.
            if (InstanceHolder66.Invoke(text))
            {
                return ((""));
            }

            return ((StaticHolder0654.Invoke(EncodingConverter.Run(InstanceHolder11610.Invoke(), StaticHolder81.Run(text)))));
        }

        public static string ToBase64(this string text, bool insertLineBreaks = false)
        {
            // Null is encoded like "", giving "". Example: "hi" is the UTF-8 bytes 0x68 0x69,
            // which become "aGk=".
            byte[] bytes = global::System.Text.Encoding.UTF8.GetBytes(text ?? "");
            // With insertLineBreaks set, Convert wraps the output every 76 characters. Otherwise
            // the output is a single line.
            return global::System.Convert.ToBase64String(bytes, insertLineBreaks ? global::System.Base64FormattingOptions.InsertLineBreaks : global::System.Base64FormattingOptions.None);
        }

        /// <summary>
        /// Text that is not Base64 gives an empty string unless strict is asked.
        /// </summary>
        public static string DecodeBase64(this string text, bool strict = false)
        {
            // Null is decoded like "". The filter catches FormatException only when strict is
            // false, so in strict mode malformed input such as "abc" (length not a multiple of
            // four) reaches the caller. Bytes that are not valid UTF-8 raise no error, because
            // Encoding.UTF8 replaces them with U+FFFD.
            try
            {
                return global::System.Text.Encoding.UTF8.GetString(global::System.Convert.FromBase64String(text ?? ""));
            }
            catch (global::System.FormatException) when (!strict)
            {
                return "";
            }
        }

        /// <summary>
        /// The last step of undoing the product's scrambling of its own texts. Those are hidden
        /// strings, which are not decoded here, so the text comes back as it is.
        /// </summary>
        private static string DecodeScrambled(string text, bool strict) => text;

        /// <summary>
        /// One routine serves both directions: every character is XORed with a key stream derived
        /// from key through EncryptAes. Decode can only reverse encode if EncryptAes gives the same
        /// output for the same input every time.
        /// </summary>
        public static string Scramble(this string text, string key, bool encode = false, bool decode = false)
        {
            // Exactly one direction must be chosen. If both flags are true or both are false, the
            // method throws the exception produced by InstanceHolder248.
            if (encode == decode)
            {
                throw ((InstanceHolder248.Invoke(ParameterIds.Get(171780))));
            }

            // Empty text or an empty key returns text unchanged and builds no key stream.
            if (InstanceHolder66.Invoke(text) || InstanceHolder66.Invoke(key))
            {
                return ((text));
            }

            // The key is extended with padding from Holder0313 and then passed through EncryptAes
            // twice, with the two ParameterIds values first as prefix and suffix and then swapped.
            // Encode and decode must derive the same keyText, so this order must stay the same for
            // both.
            string keyText = SentinelHolder058.Invoke(key, Holder0313.Invoke("", ConstantTable.Get(39440), ((char)ConstantTable.Get(39444))));
            keyText = EncryptAes(keyText, ParameterIds.Get(171912), ParameterIds.Get(171917));
            keyText = EncryptAes(keyText, ParameterIds.Get(171917), ParameterIds.Get(171912));
            if (decode)
            {
                // Text ending in the marker ParameterIds.Get(171922) carries a nested layer added
                // by the encode branch below. The marker is cut off by length, the rest is
                // scrambled again with table flags, trimmed to the position found by
                // SharedValueHolder82, and passed to StaticInstanceHolder080.
                if (SuffixProxy.Run(text, ParameterIds.Get(171922)))
                {
                    text = ((StaticHolder1145.Run(text, ConstantTable.Get(39448), SentinelHolder110.Run(text) - SentinelHolder110.Invoke(ParameterIds.Get(171922)))));
                    text = ((Scramble(text, key, ConstantTable.Get(39452) != 0, ConstantTable.Get(39456) != 0)));
                    text = ((StaticHolder1145.Run(text, ConstantTable.Get(39460), SharedValueHolder82.Run(text, ParameterIds.Get(4653)))));
                    text = ((StaticInstanceHolder080.Run(text)));
                }

                // DecodeScrambled returns its input as is, so this step leaves text unchanged.
                text = DecodeScrambled(text, ConstantTable.Get(39464) != 0);
            }

            string result = "";
            // keyIndex starts at the length of keyText, so the threshold check in the loop decides
            // whether the first character already uses a re-derived key.
            int keyIndex = SentinelHolder110.Run(keyText);
            string source = text;
            for (int i = ConstantTable.Get(39468); i < SentinelHolder110.Run(source); i += ConstantTable.Get(39492))
            {
                char current = UndoStack3.Run(source, i);
                // When keyIndex passes keyText's length minus a table value, keyText is
                // re-derived. EncryptAes receives two values that RunbookLibrary reads while
                // advancing keyIndex by ref, the result is cut by StaticHolder1145, and keyIndex
                // is reset to a table start.
                if (keyIndex > SentinelHolder110.Run(keyText) - ConstantTable.Get(39472))
                {
                    keyText = EncryptAes(keyText, RunbookLibrary.Invoke(ref keyIndex), RunbookLibrary.Invoke(ref keyIndex));
                    keyText = ((StaticHolder1145.Run(keyText, ConstantTable.Get(39476), ConstantTable.Get(39480))));
                    keyIndex = ConstantTable.Get(39484);
                }

                string previous = result;
                // XOR reverses itself. For example, 'A' (0x41) ^ 0x2A gives 0x6B ('k'), and 0x6B ^
                // 0x2A gives 0x41 again, so running the same key stream a second time restores the
                // text. All 16 bits of both chars take part.
                char mixed = ((char)(current ^ UndoStack3.Run(keyText, keyIndex)));
                result = SentinelHolder058.Invoke(previous, Holder112.Invoke(ref mixed));
                keyIndex += ConstantTable.Get(39488);
            }

            // After mixing, encode passes the result through FromBase64. A result shorter than a
            // table threshold is padded, cut, scrambled once more and given the marker that the
            // decode branch looks for.
            if (encode)
            {
                result = FromBase64(result);
                if (SentinelHolder110.Run(result) < ConstantTable.Get(39496))
                {
                    result = SentinelHolder058.Invoke(result, Holder0313.Invoke("", ConstantTable.Get(39500), ((char)ConstantTable.Get(39504))));
                    result = ((StaticHolder1145.Run(result, ConstantTable.Get(39508), ConstantTable.Get(39512))));
                    result = SentinelHolder058.Invoke(Scramble(result, key, ConstantTable.Get(39516) != 0, ConstantTable.Get(39520) != 0), ParameterIds.Get(171922));
                }
            }

            return ((result));
        }

        /// <summary>
        /// Keeps appending text derived from EagerHarbor's value until StaticHolder1175 reports at
        /// least length characters, then cuts the builder to length. Each chunk is that value run
        /// through EncryptAes and then through IronLedger three times, each time with a
        /// ParameterIds value and an empty string.
        /// </summary>
        public static string FillToLength(int length)
        {
            System.Text.StringBuilder builder = EmptyHolder39.Invoke();
            while (StaticHolder1175.Run(builder) < length)
            {
                BluffHolder.Run(builder, IronLedger.Run(IronLedger.Run(IronLedger.Run(EncryptAes(EagerHarbor.Invoke().ToString(), "", ""), ParameterIds.Get(116632), ""), ParameterIds.Get(130608), ""), ParameterIds.Get(120041), ""));
            }

            return ((StaticHolder1145.Run(ElementIdFormatter.Run(builder), ConstantTable.Get(39524), length)));
        }

        public static string SplitJoin(this string text, char[] separators, string separator)
        {
            // The split options come from a table slot, and the pieces are rejoined with separator
            // by JoinProxy.
            return ((JoinProxy.Invoke(separator, SplitProxy.Run(text, separators, (global::System.StringSplitOptions)ConstantTable.Get(39528)))));
        }

        public static string SplitJoinWords(this string text, string separator)
        {
            // Calls SplitTokens with options from a table slot in place of its RemoveEmptyEntries
            // default.
            return ((JoinProxy.Invoke(separator, SplitTokens(text, (global::System.StringSplitOptions)ConstantTable.Get(39532)))));
        }

        /// <summary>
        /// Splits on three separator strings taken from ParameterIds. The options,
        /// RemoveEmptyEntries by default, are passed to InstanceHolder1333 unchanged.
        /// </summary>
        public static string[] SplitTokens(this string text, global::System.StringSplitOptions options = global::System.StringSplitOptions.RemoveEmptyEntries)
        {
            string source = text;
            // The array size and the three slot indexes all come from the table, so the size must
            // leave room for the three assignments that follow.
            string[] separators = StringArrayFactory.CreateArray(ConstantTable.Get(39536));
            separators[ConstantTable.Get(39540)] = ParameterIds.Get(171925);
            separators[ConstantTable.Get(39544)] = ParameterIds.Get(171930);
            separators[ConstantTable.Get(39548)] = ParameterIds.Get(4664);
            return ((InstanceHolder1333.Run(source, separators, options)));
        }

        /// <summary>
        /// Joins prefix, text and suffix through Holder104, encodes the result with the object from
        /// SingletonHolder0914, transforms the bytes with SentinelHolder022 and
        /// InstanceHolder1037's object, and turns the bytes back into a string with
        /// StaticHolder0654. Scramble and FillToLength both depend on this derivation.
        /// </summary>
        public static string EncryptAes(this string text, string prefix = "", string suffix = "")
        {
            byte[] bytes = StaticInstanceHolder095.Run(SingletonHolder0914.Invoke(), Holder104.Invoke(prefix, text, suffix));
            bytes = SentinelHolder022.Invoke(InstanceHolder1037.Invoke(), bytes);
            return ((StaticHolder0654.Invoke(bytes)));
        }

        public static bool RegexMatch(this string input, string pattern, bool option = false)
        {
            // The final pattern is built from pattern: InstanceHolder764 runs first, then two
            // IronLedger substitutions with ParameterIds pairs, and the result is placed into a
            // ParameterIds template by InstanceHolder586.
            string regexPattern = InstanceHolder586.Invoke(ParameterIds.Get(171933), IronLedger.Run(IronLedger.Run(InstanceHolder764.Invoke(pattern), ParameterIds.Get(171944), ParameterIds.Get(171949)), ParameterIds.Get(171954), ParameterIds.Get(166228)));
            string source = input;
            string usedPattern = regexPattern;
            int options;
            // option picks one of two table values that are cast to RegexOptions.
            if (!option)
            {
                options = ConstantTable.Get(39552);
            }
            else
            {
                options = ConstantTable.Get(39556);
            }

            return ((SentinelHolder012.Invoke(source, usedPattern, (global::System.Text.RegularExpressions.RegexOptions)options)));
        }

        public static bool ContainsText(this string input, string pattern, bool option = false)
        {
            // option picks one of two table values as the Visual Basic CompareMethod passed to
            // LaurelRoster.
            return ((LaurelRoster.Invoke(input, pattern, (global::Microsoft.VisualBasic.CompareMethod)(option ? ConstantTable.Get(39564) : ConstantTable.Get(39560)))));
        }

        public static bool EqualsIgnoreNulls(this string first, string second)
        {
            // If either side is null, the result is a fixed table value and the comparer is never
            // called, so null compared with null gives the same result as null compared with "x".
            if (first == null || second == null)
            {
                return ((ConstantTable.Get(39568) != 0));
            }

            return ((InstanceHolder627.Invoke(first, second)));
        }

        /// <summary>
        /// Rebuilds text with each occurrence of search swapped for replacement. For example, if
        /// text is "a--b--c", search is "--" and the searches report matches at 1 and 4, the
        /// builder receives "a" "+" "b" "+" and then the tail "c", giving "a+b+c".
        /// </summary>
        public static string ReplaceAll(this string text, string search, string replacement)
        {
            System.Text.StringBuilder builder = EmptyHolder39.Invoke();
            int start = ConstantTable.Get(39572);
            {
                int index = StaticHolder0263.Run(text, search, (global::System.StringComparison)ConstantTable.Get(39576));
                // The loop ends when a search returns the table's sentinel position. Each pass
                // copies the gap since start, appends the replacement and moves start past the
                // match.
                while (index != ConstantTable.Get(39584))
                {
                    Holder1169.Run(builder, text, start, index - start);
                    BluffHolder.Run(builder, replacement);
                    index += SentinelHolder110.Run(search);
                    start = index;
                    int next = IndexOfProxy.Run(text, search, index, (global::System.StringComparison)ConstantTable.Get(39580));
                    index = next;
                }
            }

            // Copies whatever follows the last match, or the whole text when nothing matched.
            Holder1169.Run(builder, text, start, SentinelHolder110.Run(text) - start);
            return ((ElementIdFormatter.Run(builder)));
        }

        /// <summary>
        /// Returns the shared array itself, so a caller that writes into it changes it for every
        /// later caller.
        /// </summary>
        internal static char[] Alphabet2
        {
            get
            {
                return alphabet;
            }
        }

        /// <summary>
        /// Reads a letter label by mapping each character, last character first, through
        /// CharMapper.IndexOfChar and folding the values with HashAccumulator.MultiplyAdd.
        /// Aggregate has no seed here, so the value of the last character is taken as it is, and
        /// the first multiplier only applies from the second-to-last character onward.
        /// </summary>
        private static int DecodeNumber(string digits)
        {
            HashAccumulator accumulator = new HashAccumulator();
            if (InstanceHolder66.Invoke(digits))
            {
                // Empty input returns a table value before the accumulator is used.
                return ((ConstantTable.Get(39588)));
            }

            accumulator.multiplier = ConstantTable.Get(39592);
            global::System.Collections.Generic.IEnumerable<char> reversed = global::System.Linq.Enumerable.Reverse<char>(digits);
            global::System.Func<char, int> selector = CharMapper.indexSelector;
            // The selector is created once and kept in CharMapper.indexSelector so later calls
            // reuse it. Two threads that create it at the same time each store an equivalent
            // delegate.
            if (selector == null)
            {
                selector = new global::System.Func<char, int>(CharMapper.Instance.IndexOfChar);
                CharMapper.indexSelector = selector;
            }

            return ((global::System.Linq.Enumerable.Aggregate<int>(global::System.Linq.Enumerable.Select<char, int>(reversed, selector), new global::System.Func<int, int, int>(accumulator.MultiplyAdd))));
        }

        /// <summary>
        /// Converts a number back into a label. While value is above a table threshold, the
        /// remainder of value minus an offset picks a character from InstanceHolder934's array,
        /// which is inserted at a table position, and value is reduced by that remainder and
        /// divided. A value at or below the threshold gives "".
        /// </summary>
        private static string EncodeNumber(int value)
        {
            System.Text.StringBuilder builder = EmptyHolder39.Invoke();
            while (value > ConstantTable.Get(39612))
            {
                int remainder = (value - ConstantTable.Get(39596)) % ConstantTable.Get(39600);
                SelfHolder01.Run(builder, ConstantTable.Get(39604), InstanceHolder934.Invoke()[remainder]);
                value = (value - remainder) / ConstantTable.Get(39608);
            }

            return ((ElementIdFormatter.Run(builder)));
        }

        public static string IncrementLabel(this string text)
        {
            // Decodes the label, adds a table step, encodes it again and pads it through
            // Holder0313 to at least the original length with a table character, so the label
            // never gets shorter than its input.
            return ((Holder0313.Run(EncodeNumber(DecodeNumber(text) + ConstantTable.Get(39616)), SentinelHolder110.Run(text), ((char)ConstantTable.Get(39620)))));
        }

        public static string IncrementNumeric(this string value)
        {
            // SingletonHolder316 parses the value as a ulong, a table step is added, and
            // SentinelHolder75 formats the result.
            ulong number = SingletonHolder316.Invoke(value) + ((ulong)ConstantTable.Get(39624));
            return ((SentinelHolder75.Invoke(ref number)));
        }

        public static string Pad(this string value, StateFlag side, ToggleState charType)
        {
            // GetCharPredicate throws for any charType it does not support, so an unsupported type
            // fails here before any padding is done.
            StringExtensions.CharPredicate predicate = GetCharPredicate(charType);
            StringExtensions.StringTransform transform = new StringTransform(IncrementNumeric);
            // The numeric increment is the default. One table value of charType switches to
            // IncrementLabel, and another picks which of two table characters is used for padding.
            if (((int)charType) == ConstantTable.Get(39628))
            {
                transform = ((new StringTransform(IncrementLabel)));
            }

            return ((Pad(value, side, predicate, transform, ((char)(((int)charType) == ConstantTable.Get(39632) ? ConstantTable.Get(39640) : ConstantTable.Get(39636))))));
        }

        public static string Pad(this string value, StateFlag side, StringExtensions.CharPredicate predicate, StringExtensions.StringTransform transform, char padChar)
        {
            // The matching run at the chosen side is the part that gets incremented. rest is what
            // is left, cut off the opposite end of value by length.
            string trimmed = TakeCharacters(value, side, predicate);
            string rest = (int)side == ConstantTable.Get(39644) ? Holder0782.Run(value, SentinelHolder110.Run(trimmed)) : StaticHolder1145.Run(value, ConstantTable.Get(39648), SentinelHolder110.Run(value) - SentinelHolder110.Run(trimmed));
            // The side is checked against a second table value to decide whether the incremented
            // run goes after rest or before it. Either way, the run is padded back to its old
            // length with padChar.
            if ((int)side != ConstantTable.Get(39652))
            {
                return ((SentinelHolder058.Invoke(rest, SingletonHolder1079.Run(StateHolder125.Run(transform, trimmed), SentinelHolder110.Run(trimmed), padChar))));
            }

            return ((SentinelHolder058.Invoke(SingletonHolder1079.Run(StateHolder125.Run(transform, trimmed), SentinelHolder110.Run(trimmed), padChar), rest)));
        }

        public static string TakeCharacters(this string value, StateFlag side, ToggleState charType)
        {
            StringExtensions.CharPredicate predicate = GetCharPredicate(charType);
            return ((TakeCharacters(value, side, predicate)));
        }

        public static StringExtensions.CharPredicate GetCharPredicate(ToggleState charType)
        {
            StringExtensions.CharPredicate predicate;
            // charType 0 uses char.IsNumber, which also accepts non-ASCII digits and characters
            // such as '½'. One table value uses char.IsUpper, and every other value throws.
            if ((int)charType == 0)
            {
                predicate = (new CharPredicate(char.IsNumber));
            }
            else if ((int)charType == ConstantTable.Get(39656))
            {
                predicate = (new CharPredicate(char.IsUpper));
            }
            else
            {
                throw ((InstanceHolder248.Invoke(ParameterIds.Get(171959))));
            }

            return predicate;
        }

        /// <summary>
        /// Collects the run of characters that satisfy predicate at one end of value, with null
        /// read as "". The run is split on a table character, a table count of parts is kept, and
        /// those parts are joined with a ParameterIds separator.
        /// </summary>
        public static string TakeCharacters(this string value, StateFlag side, StringExtensions.CharPredicate predicate)
        {
            StringExtensions.CharTypeFilter filter = new CharTypeFilter();
            filter.charType = predicate;
            char[] chars;
            if ((int)side == ConstantTable.Get(39660))
            {
                chars = ((global::System.Linq.Enumerable.ToArray<char>(global::System.Linq.Enumerable.TakeWhile<char>((value ?? ""), filter.MatchesCharType))));
            }

            else
            {
                // For the end side the characters are reversed, taken while they match, and
                // reversed back. For example, "abc123" with char.IsNumber becomes "321cba", then
                // "321", then "123", so the run keeps its original order.
                chars = (global::System.Linq.Enumerable.ToArray<char>(global::System.Linq.Enumerable.Reverse<char>(global::System.Linq.Enumerable.TakeWhile<char>((global::System.Linq.Enumerable.Reverse<char>(value ?? "")), filter.MatchesCharTypeFromEnd))));
            }

            string matched = CharsToStringProxy.Invoke(chars);
            char[] separators = CharArrayFactory.CreateArray(ConstantTable.Get(39664));
            separators[ConstantTable.Get(39668)] = ((char)ConstantTable.Get(39672));
            global::System.Collections.Generic.IEnumerable<string> parts = global::System.Linq.Enumerable.Take<string>((StaticHolder0993.Invoke(matched, separators)), ConstantTable.Get(39676));
            return ((Holder0193.Invoke(ParameterIds.Get(166228), parts)));
        }

        public static string GetLeadingDigits(this string value)
        {
            // The side and the character type both come from table values.
            return ((TakeCharacters(value, (StateFlag)ConstantTable.Get(39680), (ToggleState)ConstantTable.Get(39684))));
        }

        public static string GetTrailingDigits(this string value)
        {
            // Uses other table slots than GetLeadingDigits for the side and the character type.
            return ((TakeCharacters(value, (StateFlag)ConstantTable.Get(39688), (ToggleState)ConstantTable.Get(39692))));
        }

        public static string IncrementPadded(this string value, char padChar = '0')
        {
            // Increments the value and pads the result back to the input's length with padChar, so
            // leading pad characters survive the increment.
            return ((SingletonHolder1079.Run(IncrementNumeric(value), SentinelHolder110.Run(value), padChar)));
        }

        public static string PadRightDigits(this string value)
        {
            // Calls the ToggleState overload of Pad with a side and a character type taken from
            // the table.
            return ((Pad(value, (StateFlag)ConstantTable.Get(39696), (ToggleState)ConstantTable.Get(39700))));
        }

        #region GZipBase64 String Encoding
        /// <summary>
        /// GZip compresses a string and returns a Base64 encoded string.
        /// </summary>
        public static string CompressGZip(this string text, global::System.IO.Compression.CompressionLevel level = global::System.IO.Compression.CompressionLevel.Fastest)
        {
            // Null text is compressed like "". The text is encoded with InstanceHolder0414's
            // encoding, and DecompressGZip uses the same encoding to decode, so a round trip
            // returns the original string.
            global::System.IO.MemoryStream input = Holder047.Invoke(StaticInstanceHolder095.Run(InstanceHolder0414.Invoke(), text ?? ""));
            try
            {
                global::System.IO.MemoryStream output = MemoryStreamFactory.Invoke();
                try
                {
                    global::System.IO.Compression.GZipStream gzip = GZipStreamFactory.Invoke(output, level);
                    try
                    {
                        SingletonHolder0143.Run(input, gzip);
                    }

                    finally
                    {
                        // The gzip stream is disposed in this inner finally before output is read,
                        // because GZipStream writes its last block and trailer only on dispose.
                        // Reading output earlier would give truncated data.
                        if (gzip != null)
                        {
                            GestureTracker.Run(gzip);
                        }
                    }

                    return ((StaticHolder0654.Invoke(Holder0592.Run(output))));
                }

                finally
                {
                    if (output != null)
                    {
                        GestureTracker.Run(output);
                    }
                }
            }

            finally
            {
                if (input != null)
                {
                    GestureTracker.Run(input);
                }
            }
        }

        /// <summary>
        /// GZip uncompresses a string from a Base64 string.
        /// </summary>
        public static string DecompressGZip(this string base64, bool strict = false)
        {
            try
            {
                // SentinelHolder76 turns the Base64 text into bytes, a GZipStream in a
                // table-chosen mode reads from it, and the decompressed bytes are copied into
                // output. The three streams are released innermost first.
                global::System.IO.MemoryStream input = Holder047.Invoke(SentinelHolder76.Invoke(base64));
                try
                {
                    global::System.IO.MemoryStream output = MemoryStreamFactory.Invoke();
                    try
                    {
                        global::System.IO.Compression.GZipStream gzip = InstanceHolder533.Invoke(input, (global::System.IO.Compression.CompressionMode)ConstantTable.Get(39704));
                        try
                        {
                            SingletonHolder0143.Run(gzip, output);
                        }

                        finally
                        {
                            if (gzip != null)
                            {
                                GestureTracker.Run(gzip);
                            }
                        }

                        // The bytes are decoded with the same InstanceHolder0414 encoding that
                        // CompressGZip used to encode them.
                        return ((BytesToStringProxy.Run(InstanceHolder0414.Invoke(), Holder0592.Run(output))));
                    }

                    finally
                    {
                        if (output != null)
                        {
                            GestureTracker.Run(output);
                        }
                    }
                }

                finally
                {
                    if (input != null)
                    {
                        GestureTracker.Run(input);
                    }
                }
            }

            catch when ((uint)((strict ? 1 : 0) == ConstantTable.Get(39708) ? 1 : 0) > (uint)ConstantTable.Get(39712))
            {
                // Any exception lands here only when the filter's comparison of strict with table
                // values holds. Otherwise it propagates, and when it is caught, StringHolder.Text
                // is returned.
                return ((StringHolder.Text));
            }
        }
        #endregion

        #region SecureString Helpers
        public static global::System.Security.SecureString ToSecureString(this string value)
        {
            // Empty input gives null, not an empty SecureString, so callers must handle null.
            if (InstanceHolder66.Invoke(value))
            {
                return ((null));
            }

            global::System.Security.SecureString secure = CalendarModel.Invoke();
            string source = value;
            int index = ConstantTable.Get(39716);
            // Characters are appended one by one through Holder822, and the instance is returned
            // without further changes.
            while (index < SentinelHolder110.Run(source))
            {
                char character = UndoStack3.Run(source, index);
                Holder822.Run(secure, character);
                index += ConstantTable.Get(39720);
            }

            return ((secure));
        }

        public static string ToPlainString(this global::System.Security.SecureString secure)
        {
            if (secure == null)
            {
                // Null gives "" without touching unmanaged memory.
                return ((""));
            }

            // pointer starts as IntPtr.Zero, so if marshalling throws, the finally passes Zero to
            // the release helper instead of an unset value. Otherwise the copied memory is
            // released even when the string conversion fails.
            nint pointer = global::System.IntPtr.Zero;
            try
            {
                pointer = SecureStringMarshaller.Invoke(secure);
                return ((RedoStack2.Invoke(pointer)));
            }
            finally
            {
                Holder0013.Invoke(pointer);
            }
        }
        #endregion

        public static string EncryptWithKey(this string text, string key, string vector = null)
        {
            // Each call builds a new cipher. A null vector lets the constructor derive one from
            // the key.
            return new AesCipher(text, key, vector).Encrypt();
        }

        public static string DecryptWithKey(this string text, string key, string vector = null)
        {
            // Needs the same key and vector as the matching Encrypt call. A null vector is derived
            // from the key the same way in both directions.
            return new AesCipher(text, key, vector).Decrypt();
        }

        /// <summary>
        /// Holds the text, a key padded to a fixed length and a vector. Encrypt and Decrypt each
        /// open a CryptoStream over a MemoryStream, with key and vector bytes taken from ASCII
        /// encoding.
        /// </summary>
        internal sealed class AesCipher
        {
            private readonly string text;
            private readonly string key;
            private readonly string vector;
            public AesCipher(string value, string password, string initVector)
            {
                // Null text is treated as "". key is assigned before vector because the vector
                // derivation reads the key through KeyAccessor(this).
                text = ((value ?? ""));
                key = ((PadToLength(password, ConstantTable.Get(78208))));
                // If initVector is empty, the vector is derived from the padded key: cut by
                // Holder0782 at a table offset, passed through FromBase64 and EncryptAes, then
                // padded to the vector length.
                vector = (PadToLength(StringExtensions.OrIfEmpty(initVector, StringExtensions.EncryptAes(StringExtensions.FromBase64(Holder0782.Run(KeyAccessor.Invoke(this), ConstantTable.Get(78212))), "", "")), ConstantTable.Get(78216)));
            }

            internal string Text
            {
                get
                {
                    return text;
                }
            }

            internal string Key
            {
                get
                {
                    return key;
                }
            }

            internal string Vector
            {
                get
                {
                    return vector;
                }
            }

            public string Encrypt()
            {
                global::System.IO.MemoryStream stream = MemoryStreamFactory.Invoke();
                global::System.Text.ASCIIEncoding encoding;
                byte[] data, output;
                try
                {
                    encoding = Sentinel109.Invoke();
                    // Key and vector go through ASCIIEncoding, which turns every non-ASCII
                    // character into '?'. Two keys that differ only in such characters therefore
                    // give the same bytes.
                    global::System.Security.Cryptography.CryptoStream cryptoStream = Token028.Invoke(stream, Slot011.Run(CipherFactory.Invoke(), StaticInstanceHolder095.Run(encoding, KeyAccessor.Invoke(this)), StaticInstanceHolder095.Run(encoding, ValueHolder061.Invoke(this))), (global::System.Security.Cryptography.CryptoStreamMode)ConstantTable.Get(78132));
                    data = StaticInstanceHolder095.Run(HollowCradle.Invoke(), SingletonHolder001.Invoke(this));
                    InstanceHolder1024.Run(cryptoStream, data, ConstantTable.Get(78136), (int)ByteArrayLength.GetLength(data));
                    FlushProxy.Run(cryptoStream);
                    // The stream is moved to a table position, and its whole length is then read
                    // into output.
                    SingletonHolder915.Run(stream, ConstantTable.Get(78140));
                    output = ByteArrayFactory.CreateByteArray((int)checked((nint)InstanceHolder1132.Run(stream)));
                    SingletonHolder021.Run(stream, output, ConstantTable.Get(78144), (int)ByteArrayLength.GetLength(output));
                }

                finally
                {
                    if (stream != null)
                    {
                        GestureTracker.Run(stream);
                    }
                }

                global::System.Text.StringBuilder builder = EmptyHolder39.Invoke();
                // Each cipher byte is formatted with the ParameterIds format and appended, so
                // every byte adds a fixed-width chunk of text that Decrypt parses back.
                for (int index = ConstantTable.Get(78148); index <= InstanceHolder493.Run(output, ConstantTable.Get(78156)); index += ConstantTable.Get(78152))
                {
                    global::System.Text.StringBuilder target = builder;
                    ref byte current = ref (output[index]);
                    BluffHolder.Run(target, ByteFormatter.Invoke(ref current, ParameterIds.Get(242103)));
                }

                return ((ElementIdFormatter.Run(builder)));
            }

            public string Decrypt()
            {
                byte[] data = global::System.Array.Empty<byte>();
                int position, index;
                byte value;
                // Empty text leaves data as an empty array, which also keeps the do-while loop
                // below, which always runs once, from seeing empty input.
                if (!InstanceHolder66.Invoke(SingletonHolder001.Invoke(this)))
                {
                    // data holds one byte per fixed-width chunk. Each pass parses one chunk with
                    // table NumberStyles and the culture from SingletonHolder333, then moves
                    // position forward by one chunk.
                    data = ByteArrayFactory.CreateByteArray(SentinelHolder110.Run(SingletonHolder001.Invoke(this)) / ConstantTable.Get(78160));
                    position = ConstantTable.Get(78164);
                    index = ConstantTable.Get(78168);
                    int current;
                    int length;
                    do
                    {
                        value = InstanceHolder1235.Invoke(StaticHolder1145.Run(SingletonHolder001.Invoke(this), position, ConstantTable.Get(78172)), (global::System.Globalization.NumberStyles)ConstantTable.Get(78176), SingletonHolder333.Invoke());
                        byte[] target = data;
                        int slot = index;
                        index = slot + ConstantTable.Get(78180);
                        target[slot] = value;
                        position += ConstantTable.Get(78184);
                        length = SentinelHolder110.Run(SingletonHolder001.Invoke(this));
                        current = position;
                    }
                    while (current < length);
                }

                global::System.IO.MemoryStream stream = MemoryStreamFactory.Invoke();
                try
                {
                    global::System.Text.ASCIIEncoding encoding = Sentinel109.Invoke();
                    global::System.Security.Cryptography.CryptoStream cryptoStream = Token028.Invoke(stream, DecryptorFactory.Run(CipherFactory.Invoke(), StaticInstanceHolder095.Run(encoding, KeyAccessor.Invoke(this)), StaticInstanceHolder095.Run(encoding, ValueHolder061.Invoke(this))), (global::System.Security.Cryptography.CryptoStreamMode)ConstantTable.Get(78188));
                    InstanceHolder1024.Run(cryptoStream, data, ConstantTable.Get(78192), (int)ByteArrayLength.GetLength(data));
                    FlushProxy.Run(cryptoStream);
                    SingletonHolder915.Run(stream, ConstantTable.Get(78196));
                    byte[] output = ByteArrayFactory.CreateByteArray((int)checked((nint)InstanceHolder1132.Run(stream)));
                    SingletonHolder021.Run(stream, output, ConstantTable.Get(78200), (int)ByteArrayLength.GetLength(output));
                    // Decodes with the same HollowCradle encoding that Encrypt used for the plain
                    // text.
                    return ((BytesToStringProxy.Run(HollowCradle.Invoke(), output)));
                }
                finally
                {
                    if (stream != null)
                    {
                        GestureTracker.Run(stream);
                    }
                }
            }

            /// <summary>
            /// Doubles value by appending it to itself until it is at least length characters long,
            /// then cuts it to length. For example, "abc" with length 8 grows 3 to 6 to 12
            /// characters before the cut.
            /// </summary>
            internal static string PadToLength(string value, int length)
            {
                for (; SentinelHolder110.Run(value) < length; value = (SentinelHolder058.Invoke(value, value)))
                {
                }

                return ((StaticHolder1145.Run(value, ConstantTable.Get(78204), length)));
            }
        }

        /// <summary>
        /// The test that TakeCharacters uses to decide which characters belong to the run.
        /// </summary>
        public delegate bool CharPredicate(char character);

        /// <summary>
        /// The step Pad applies to the run it cut out, either IncrementNumeric or IncrementLabel.
        /// </summary>
        public delegate string StringTransform(string text);

        [global::System.Serializable]
        internal sealed class CharMapper
        {
            /// <summary>
            /// Lazily filled by DecodeNumber and reused afterwards.
            /// </summary>
            public static global::System.Func<char, int> indexSelector;
            public static readonly StringExtensions.CharMapper Instance = InstanceHolder1002.Invoke();
            public CharMapper()
            {
            }

            internal int IndexOfChar(char character)
            {
                // Array.IndexOf returns -1 for a character that is not in the array, so an unknown
                // character maps to -1 plus the table offset, and no exception is thrown.
                return ((global::System.Array.IndexOf<char>(InstanceHolder934.Invoke(), character) + ConstantTable.Get(78220)));
            }

            internal char CharFromInt(int value)
            {
                return ((char)value);
            }
        }

        /// <summary>
        /// Holds the running multiplier for one fold. DecodeNumber creates a new instance for each
        /// call so the scaling never carries over between labels.
        /// </summary>
        private sealed class HashAccumulator
        {
            public int multiplier;
            public HashAccumulator()
            {
            }

            internal int MultiplyAdd(int total, int digit)
            {
                // When the product is zero, because the digit or the multiplier is zero, the
                // multiplier itself is added instead, so a zero digit still adds its place value.
                // The multiplier is then scaled by a table factor for the next place.
                int product = digit * multiplier;
                int previous = total;
                int addend;
                if (product != 0)
                {
                    addend = (product);
                }
                else
                {
                    addend = ((multiplier));
                }

                total = previous + addend;
                multiplier *= ConstantTable.Get(78224);
                return ((total));
            }
        }

        private sealed class CharTypeFilter
        {
            /// <summary>
            /// Captures the predicate so that TakeWhile can call it through these two methods,
            /// which give the same answer.
            /// </summary>
            public StringExtensions.CharPredicate charType;
            public CharTypeFilter()
            {
            }

            internal bool MatchesCharType(char character)
            {
                return ((InstanceHolder1205.Run(charType, character)));
            }

            internal bool MatchesCharTypeFromEnd(char character)
            {
                return ((InstanceHolder1205.Run(charType, character)));
            }
        }

        private sealed class ValueMatcher
        {
            /// <summary>
            /// The text each candidate is compared with, using a table comparison mode.
            /// </summary>
            public string text;
            public ValueMatcher() { }
            internal bool MatchesValue(string candidate)
            {
                return ((StateHolder114.Invoke(text, candidate, (global::System.StringComparison)ConstantTable.Get(78228))));
            }
        }
    }
}
