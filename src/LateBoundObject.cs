/*
 * Wraps one late-bound object (kept in objExternalApplication) and reaches every one of its
 * members by name at run time, through NewLateBinding with member names fetched from ParameterIds
 * and argument constants from ConstantTable. Most methods resolve a sub-object first, by an index,
 * a row and column pair, or a name or address, then read, write or call a member on it. Results
 * that are sub-objects come back wrapped in LateBoundObject2. CallMethod records its search scope
 * in objSearchRange so later Extend and Combine calls work on the same scope. Release ends use of
 * the wrapped object and tells the owning ChildEntry to drop released children.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    /// <summary>
    /// Each instance belongs to the ChildEntry it was built with and holds one late-bound object
    /// until Release clears it.
    /// </summary>
    internal class LateBoundObject
    {
        /// <summary>
        /// Owner context, exposed through Session and notified from Release.
        /// </summary>
        private ChildEntry MyAllebexDbContext;
        /// <summary>
        /// The wrapped late-bound object; every public member except Session and IsEmpty resolves
        /// its members on this, and Release sets it to null.
        /// </summary>
        private object objExternalApplication;
        /// <summary>
        /// Scope of the most recent CallMethod, or null before the first one; Extend and Combine
        /// fall back to CreateWrapper while it is still null.
        /// </summary>
        private LateBoundObject2 objSearchRange;

        /// <summary>
        /// The initial text is applied only when strIDuserDB is non-empty; Strings.Len returns 0
        /// for both null and "", so the default leaves the wrapped object's text as it is.
        /// </summary>
        internal LateBoundObject(ref ChildEntry myAllebexContext, ref Object objExternalApp, string strIDuserDB = "")
        {
            MyAllebexDbContext = myAllebexContext;
            objExternalApplication = RuntimeHelpers.GetObjectValue(objExternalApp);
            if (Microsoft.VisualBasic.Strings.Len(strIDuserDB) > 0)
                Text = strIDuserDB;
        }

        public ChildEntry Session
        {
            get { return MyAllebexDbContext; }
        }

        public object Value
        {
            get { return objExternalApplication; }
        }

        public bool IsEmpty
        {
            get { return objExternalApplication == null; }
        }

        /// <summary>
        /// Reads and writes one string member of the wrapped object; the setter first cuts the
        /// value to the length limit read from ConstantTable, so longer text is truncated and never
        /// rejected.
        /// </summary>
        public string Text
        {
            get { return Conversions.ToString(NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(112893), new object[0], null, null, null)); }
            set { NewLateBinding.LateSet(objExternalApplication, null, ParameterIds.GetString(112893), new object[] { value.Substring(0, Math.Min(value.Length, ConstantTable.GetInt32(46852))) }, null, null); }
        }

        /// <summary>
        /// Resolves a sub-object by objCell through one member, then reads a second member and
        /// converts it to float; ApplyValue writes that same member on the same kind of lookup.
        /// </summary>
        public float Evaluate(object objCell)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183526), new object[] { objCell }, null, null, null);
            return Conversions.ToSingle(NewLateBinding.LateGet(objRange, null, ParameterIds.GetString(183541), new object[0], null, null, null));
        }

        public void ApplyValue(object objCell, float fltValue)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183526), new object[] { objCell }, null, null, null);
            // The OptimisticSet and RValueBase flags of LateSetComplex come from ConstantTable
            // here and in every other setter.
            NewLateBinding.LateSetComplex(objRange, null, ParameterIds.GetString(183541), new object[] { fltValue }, null, null, ConstantTable.GetInt32(46924) != 0, ConstantTable.GetInt32(46928) != 0);
        }

        /// <summary>
        /// Same read and write pattern as Evaluate and ApplyValue, but the sub-object is looked up
        /// by integer index through a different member.
        /// </summary>
        public float EvaluateAt(int intIndex)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183564), new object[] { intIndex }, null, null, null);
            return Conversions.ToSingle(NewLateBinding.LateGet(objRange, null, ParameterIds.GetString(183573), new object[0], null, null, null));
        }

        public void ApplyValueAt(int intIndex, float fltValue)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183564), new object[] { intIndex }, null, null, null);
            NewLateBinding.LateSetComplex(objRange, null, ParameterIds.GetString(183573), new object[] { fltValue }, null, null, ConstantTable.GetInt32(47000) != 0, ConstantTable.GetInt32(47004) != 0);
        }

        /// <summary>
        /// Looks up a cell by row and column (column may be a number or any value the wrapped
        /// object accepts), then reads its text member; SetLabel writes the same member.
        /// </summary>
        public string GetLabel(int intRow, object objColumn)
        {
            object objCell = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183592), new object[] { intRow, objColumn }, null, null, null);
            return Conversions.ToString(NewLateBinding.LateGet(objCell, null, ParameterIds.GetString(183109), new object[0], null, null, null));
        }

        public void SetLabel(int intRow, object objColumn, string strText)
        {
            object objCell = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183592), new object[] { intRow, objColumn }, null, null, null);
            NewLateBinding.LateSetComplex(objCell, null, ParameterIds.GetString(183109), new object[] { strText }, null, null, ConstantTable.GetInt32(47116) != 0, ConstantTable.GetInt32(47120) != 0);
        }

        /// <summary>
        /// Name-based counterpart of GetLabel, using the lookup member that Invoke also uses for
        /// addresses.
        /// </summary>
        public string GetLabelByName(string strName)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183603), new object[] { strName }, null, null, null);
            return Conversions.ToString(NewLateBinding.LateGet(objRange, null, ParameterIds.GetString(183109), new object[0], null, null, null));
        }

        public void SetLabelByName(string strName, string strText)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183603), new object[] { strName }, null, null, null);
            NewLateBinding.LateSetComplex(objRange, null, ParameterIds.GetString(183109), new object[] { strText }, null, null, ConstantTable.GetInt32(47192) != 0, ConstantTable.GetInt32(47196) != 0);
        }

        /// <summary>
        /// Returns the cell's value member unconverted; the generic overload below runs it through
        /// ConvertValue.
        /// </summary>
        public object GetItem(int intRow, object objColumn)
        {
            object objCell = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183592), new object[] { intRow, objColumn }, null, null, null);
            return NewLateBinding.LateGet(objCell, null, ParameterIds.GetString(5568), new object[0], null, null, null);
        }

        public T GetItem<T>(int intRow, object objColumn)
        {
            return ConvertValue<T>(RuntimeHelpers.GetObjectValue(GetItem(intRow, RuntimeHelpers.GetObjectValue(objColumn))));
        }

        public void SetItem(int intRow, object objColumn, object objValue)
        {
            object objCell = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183592), new object[] { intRow, objColumn }, null, null, null);
            NewLateBinding.LateSetComplex(objCell, null, ParameterIds.GetString(5568), new object[] { objValue }, null, null, ConstantTable.GetInt32(47308) != 0, ConstantTable.GetInt32(47312) != 0);
        }

        public object GetItemByName(string strName)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183603), new object[] { strName }, null, null, null);
            return NewLateBinding.LateGet(objRange, null, ParameterIds.GetString(5568), new object[0], null, null, null);
        }

        public T GetItemByName<T>(string strName)
        {
            return ConvertValue<T>(RuntimeHelpers.GetObjectValue(GetItemByName(strName)));
        }

        public void SetItemByName(string strName, object objValue)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183603), new object[] { strName }, null, null, null);
            NewLateBinding.LateSetComplex(objRange, null, ParameterIds.GetString(5568), new object[] { objValue }, null, null, ConstantTable.GetInt32(47384) != 0, ConstantTable.GetInt32(47388) != 0);
        }

        /// <summary>
        /// Converts a late-bound value to T without throwing: a null input gives "" for string and
        /// default(T) for other types, and any failed conversion also gives default(T). For
        /// example, "abc" read as int returns 0.
        /// </summary>
        private T ConvertValue<T>(object objValue)
        {
            T result;
            T converted = default(T);
            if (objValue == null)
            {
                if (typeof(T) == typeof(string))
                    result = Conversions.ToGenericParameter<T>(Convert.ChangeType(string.Empty, typeof(T)));
                else
                    result = converted;
            }
            else
            {
                if (typeof(T) == typeof(string))
                {
                    objValue = objValue.ToString();
                }
                else if (typeof(T) == typeof(bool))
                {
                    string strValue = objValue.ToString();
                    bool blnValue;
                    bool.TryParse(strValue, out blnValue);
                    objValue = blnValue;
                }
                // Exceptions from ChangeType are swallowed, leaving converted at default(T).
                try
                {
                    converted = Conversions.ToGenericParameter<T>(Convert.ChangeType(RuntimeHelpers.GetObjectValue(objValue), typeof(T)));
                }
                catch (Exception)
                {
                }
                result = converted;
            }
            return result;
        }

        /// <summary>
        /// Calls the lookup member used for row and column cells with no arguments and wraps the
        /// result; CallMethod, Extend, Combine and FillFromDictionary use this as their default
        /// scope.
        /// </summary>
        public LateBoundObject2 CreateWrapper()
        {
            object objCells = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183592), new object[0], null, null, null));
            return new LateBoundObject2(RuntimeHelpers.GetObjectValue(objCells));
        }

        /// <summary>
        /// Takes the count of the collection used by Evaluate, uses it as the column of a cell in
        /// row intIndex, calls a member on that cell with a ConstantTable argument and returns one
        /// integer member of the result; GetHeaderMap uses this value as the last column to read.
        /// </summary>
        public int CountItems(int intIndex)
        {
            object objLines = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183526), new object[0], null, null, null);
            object objCount = NewLateBinding.LateGet(objLines, null, ParameterIds.GetString(183153), new object[0], null, null, null);
            object objCell = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183592), new object[] { intIndex, objCount }, null, null, null);
            object objEnd = NewLateBinding.LateGet(objCell, null, ParameterIds.GetString(183614), new object[] { ConstantTable.GetInt32(47476) }, null, null, null);
            return Conversions.ToInteger(NewLateBinding.LateGet(objEnd, null, ParameterIds.GetString(183089), new object[0], null, null, null));
        }

        /// <summary>
        /// Mirror of CountItems along the other axis: the count of the index-based collection
        /// becomes the row argument and objValue the column, and a different integer member of the
        /// result is returned.
        /// </summary>
        public int IndexOf(object objValue)
        {
            object objLines = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183564), new object[0], null, null, null);
            object objCount = NewLateBinding.LateGet(objLines, null, ParameterIds.GetString(183153), new object[0], null, null, null);
            object objCell = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183592), new object[] { objCount, objValue }, null, null, null);
            object objEnd = NewLateBinding.LateGet(objCell, null, ParameterIds.GetString(183614), new object[] { ConstantTable.GetInt32(47564) }, null, null, null);
            return Conversions.ToInteger(NewLateBinding.LateGet(objEnd, null, ParameterIds.GetString(183102), new object[0], null, null, null));
        }

        /// <summary>
        /// Resolves an address string through the name lookup member and wraps the result; the
        /// wrapper is built even when the lookup returns null.
        /// </summary>
        public LateBoundObject2 Invoke(string strAddress)
        {
            object objRange = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183603), new object[] { strAddress }, null, null, null));
            return new LateBoundObject2(RuntimeHelpers.GetObjectValue(objRange));
        }

        /// <summary>
        /// Builds an address from two row and column pairs and passes it to Invoke. A numeric
        /// column goes through ColumnLetters.FromNumber; any other column text is kept, so (5, "C")
        /// becomes "C5". The two parts are joined with the separator string from ParameterIds.
        /// </summary>
        public LateBoundObject2 InvokeWithPairs(int intRow1, object objColumn1, int intRow2, object objColumn2)
        {
            List<string> lstParts = new List<string>();
            object[][] objPairs = new object[][]
            {
                new object[] { intRow1, objColumn1 },
                new object[] { intRow2, objColumn2 }
            };
            for (int i = 0; i < objPairs.Length; i++)
            {
                object[] objPair = objPairs[i];
                string strColumn = Conversions.ToString(objPair[1]);
                // The column is tested as text, so the integer 2 and the string "2" are both
                // treated as numeric.
                strColumn = Information.IsNumeric(strColumn) ? ColumnLetters.FromNumber(Conversions.ToInteger(strColumn)) : strColumn;
                // ConcatenateObject joins as strings: column text first, then the row number.
                lstParts.Add(Conversions.ToString(Operators.ConcatenateObject(strColumn, objPair[0])));
            }
            return Invoke(string.Join(ParameterIds.GetString(5186), lstParts.ToArray()));
        }

        /// <summary>
        /// A non-numeric argument such as a column letter is turned into a number with
        /// ColumnLetters.ToNumber, while a numeric one is passed on unchanged; FillFromDictionary
        /// uses this for its sort keys.
        /// </summary>
        public LateBoundObject2 WrapValue(object objValue)
        {
            if (!Information.IsNumeric(RuntimeHelpers.GetObjectValue(objValue)))
                objValue = ColumnLetters.ToNumber(Conversions.ToString(objValue));
            object objRange = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183526), new object[] { objValue }, null, null, null));
            return new LateBoundObject2(RuntimeHelpers.GetObjectValue(objRange));
        }

        public LateBoundObject2 GetItemWrapper(int intIndex)
        {
            object objRange = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183564), new object[] { intIndex }, null, null, null));
            return new LateBoundObject2(RuntimeHelpers.GetObjectValue(objRange));
        }

        /// <summary>
        /// Unlike WrapValue, the argument always passes through ColumnLetters.ToNumber, even when
        /// it is already numeric, and member 6300 is then called on the result.
        /// </summary>
        public void Assign(object objValue)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183526), new object[] { ColumnLetters.ToNumber(Conversions.ToString(objValue)) }, null, null, null);
            NewLateBinding.LateCall(objRange, null, ParameterIds.GetString(6300), new object[0], null, null, null, true);
        }

        /// <summary>
        /// Same call as Assign, but on the sub-object found by integer index.
        /// </summary>
        public void RemoveAt(int intIndex)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183564), new object[] { intIndex }, null, null, null);
            NewLateBinding.LateCall(objRange, null, ParameterIds.GetString(6300), new object[0], null, null, null, true);
        }

        /// <summary>
        /// Converts the argument the way Assign does, then calls a different member on the
        /// resulting sub-object; SelectItem below does the same by integer index.
        /// </summary>
        public void Delete(object objValue)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183526), new object[] { ColumnLetters.ToNumber(Conversions.ToString(objValue)) }, null, null, null);
            NewLateBinding.LateCall(objRange, null, ParameterIds.GetString(183621), new object[0], null, null, null, true);
        }

        public void SelectItem(int intIndex)
        {
            object objRange = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183564), new object[] { intIndex }, null, null, null);
            NewLateBinding.LateCall(objRange, null, ParameterIds.GetString(183621), new object[0], null, null, null, true);
        }

        /// <summary>
        /// Runs a late-bound search inside objRange, or inside the CreateWrapper scope when none is
        /// given, and remembers that scope for Extend and Combine. The boolean options each choose
        /// between two ConstantTable values. The result is always wrapped, so callers check IsNull
        /// to detect no match.
        /// </summary>
        public LateBoundObject2 CallMethod(object objWhat, LateBoundObject2 objAfter = null, bool blnMatchWhole = false, bool blnByRows = true, bool blnForward = true, LateBoundObject2 objRange = null)
        {
            LateBoundObject2 objSearch = objRange;
            if (objRange == null)
                objSearch = CreateWrapper();
            // Must be set before the search so that Extend, which Enumerate calls right after,
            // continues within the same scope.
            objSearchRange = objSearch;
            object[] objArgs = new object[]
            {
                objWhat,
                objAfter == null ? Type.Missing : objAfter.Inner,
                ConstantTable.GetInt32(47828),
                Interaction.IIf(blnMatchWhole, ConstantTable.GetInt32(47836), ConstantTable.GetInt32(47840)),
                Interaction.IIf(blnByRows, ConstantTable.GetInt32(47848), ConstantTable.GetInt32(47852)),
                Interaction.IIf(blnForward, ConstantTable.GetInt32(47860), ConstantTable.GetInt32(47864))
            };
            object objFound = NewLateBinding.LateGet(objSearchRange.Inner, null, ParameterIds.GetString(183634), objArgs, null, null, null);
            return new LateBoundObject2(RuntimeHelpers.GetObjectValue(objFound));
        }

        public LateBoundObject2 Extend(LateBoundObject2 objAfter)
        {
            // Uses the scope of the last CallMethod; before any search, it uses a new
            // CreateWrapper scope.
            object objTarget = (objSearchRange ?? CreateWrapper()).Inner;
            object objFound = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objTarget, null, ParameterIds.GetString(183643), new object[] { objAfter.Inner }, null, null, null));
            return new LateBoundObject2(RuntimeHelpers.GetObjectValue(objFound));
        }

        /// <summary>
        /// Calls a member on the current scope with another wrapped object as argument and wraps
        /// the result.
        /// </summary>
        public LateBoundObject2 Combine(LateBoundObject2 objOther)
        {
            object objTarget = (objSearchRange ?? CreateWrapper()).Inner;
            object objResult = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(objTarget, null, ParameterIds.GetString(183660), new object[] { objOther.Inner }, null, null, null));
            return new LateBoundObject2(RuntimeHelpers.GetObjectValue(objResult));
        }

        /// <summary>
        /// Collects every match in objRange by running CallMethod once and then Extend repeatedly.
        /// The loop ends when a match is null or has the position of one already collected, which
        /// is how a wrap back to the first match is detected. The lambda reads the captured
        /// objCurrent, so each call checks the newest match.
        /// </summary>
        public LateBoundObject2[] Enumerate(object objWhat, bool blnMatchWhole = false, LateBoundObject2 objRange = null)
        {
            if (objRange == null)
                objRange = CreateWrapper();
            List<LateBoundObject2> lstFound = new List<LateBoundObject2>();
            // The direction and order flags are fixed ConstantTable values here, not caller
            // options.
            LateBoundObject2 objCurrent = CallMethod(RuntimeHelpers.GetObjectValue(objWhat), null, blnMatchWhole, ConstantTable.GetInt32(47904) != 0, ConstantTable.GetInt32(47908) != 0, objRange);
            Func<LateBoundObject2, bool> alreadyFound = objItem =>
            {
                foreach (LateBoundObject2 objFound in lstFound)
                {
                    if (objCurrent.IsSamePosition(objFound))
                        return true;
                }
                return false;
            };
            while (!objCurrent.IsNull && !alreadyFound(objCurrent))
            {
                // A match at the same position as objRange itself is put first, ahead of matches
                // found earlier.
                if (objCurrent.IsSamePosition(objRange))
                    lstFound.Insert(0, objCurrent);
                else
                    lstFound.Add(objCurrent);
                // Extend relies on objSearchRange, which CallMethod set to objRange above.
                objCurrent = Extend(objCurrent);
            }
            return lstFound.ToArray();
        }

        /// <summary>
        /// Configures and runs a multi-key operation on a member of the wrapped object. Existing
        /// entries are first cleared by a call with no arguments, then each dictionary key is added
        /// in enumeration order with its SortOrder, then the range, header flag and three fixed
        /// settings are set, and the final call runs it. The entries must all be added before the
        /// final call.
        /// </summary>
        public void FillFromDictionary(Dictionary<object, OfficeConstants.SortOrder> dicKeys, bool blnHeader = true, LateBoundObject2 objRange = null)
        {
            object objSort = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183685), new object[0], null, null, null);
            object objFields = NewLateBinding.LateGet(objSort, null, ParameterIds.GetString(183694), new object[0], null, null, null);
            NewLateBinding.LateCall(objFields, null, ParameterIds.GetString(183715), new object[0], null, null, null, true);
            foreach (KeyValuePair<object, OfficeConstants.SortOrder> kvpKey in dicKeys)
            {
                // The key goes through WrapValue, so it may be a column letter or a column number.
                object[] objArgs = new object[]
                {
                    WrapValue(RuntimeHelpers.GetObjectValue(kvpKey.Key)).Inner,
                    kvpKey.Value,
                    ConstantTable.GetInt32(47948)
                };
                string[] strNames = new string[]
                {
                    ParameterIds.GetString(5561),
                    ParameterIds.GetString(183726),
                    ParameterIds.GetString(183737)
                };
                // Passed with named arguments, whose names come from ParameterIds and pair with
                // objArgs by position.
                NewLateBinding.LateCall(objFields, null, ParameterIds.GetString(183192), objArgs, strNames, null, null, true);
            }
            objFields = null;
            // Without objRange the whole CreateWrapper scope is used.
            NewLateBinding.LateCall(objSort, null, ParameterIds.GetString(183750), new object[] { (objRange ?? CreateWrapper()).Inner }, null, null, null, true);
            NewLateBinding.LateSetComplex(objSort, null, ParameterIds.GetString(183767), new object[] { Interaction.IIf(blnHeader, ConstantTable.GetInt32(47992), ConstantTable.GetInt32(47996)) }, null, null, ConstantTable.GetInt32(48000) != 0, ConstantTable.GetInt32(48004) != 0);
            NewLateBinding.LateSetComplex(objSort, null, ParameterIds.GetString(183780), new object[] { ConstantTable.GetInt32(48016) != 0 }, null, null, ConstantTable.GetInt32(48020) != 0, ConstantTable.GetInt32(48024) != 0);
            NewLateBinding.LateSetComplex(objSort, null, ParameterIds.GetString(183799), new object[] { ConstantTable.GetInt32(48036) }, null, null, ConstantTable.GetInt32(48040) != 0, ConstantTable.GetInt32(48044) != 0);
            NewLateBinding.LateSetComplex(objSort, null, ParameterIds.GetString(183822), new object[] { ConstantTable.GetInt32(48056) }, null, null, ConstantTable.GetInt32(48060) != 0, ConstantTable.GetInt32(48064) != 0);
            NewLateBinding.LateCall(objSort, null, ParameterIds.GetString(183843), new object[0], null, null, null, true);
            objSort = null;
        }

        /// <summary>
        /// Calls one member of the wrapped object with the range's inner object.
        /// </summary>
        public void Display(LateBoundObject2 objRange)
        {
            NewLateBinding.LateCall(objExternalApplication, null, ParameterIds.GetString(183854), new object[] { objRange.Inner }, null, null, null, true);
        }

        /// <summary>
        /// Inserts the picture file at strPath and places it on objCell; a missing file does
        /// nothing. With blnLockAspect, only the first size option that differs from its
        /// ConstantTable baseline is applied, so width 200 with height 100 sets just the width.
        /// Without it, width and height, or else the two scales, are applied independently.
        /// </summary>
        public void InsertImage(string strPath, LateBoundObject2 objCell, bool blnLockAspect = true, int intWidth = 0, int intHeight = 0, float fltScaleWidth = 0f, float fltScaleHeight = 0f)
        {
            if (File.Exists(strPath))
            {
                // The bitmap is opened only to read its pixel size, and it is disposed before the
                // late-bound insert so the file is not held open during that call.
                Bitmap bmpImage = new Bitmap(strPath);
                object objShapes = NewLateBinding.LateGet(objExternalApplication, null, ParameterIds.GetString(183865), new object[0], null, null, null);
                object[] objArgs = new object[]
                {
                    strPath,
                    (OfficeConstants.TriState)ConstantTable.GetInt32(48104),
                    (OfficeConstants.TriState)ConstantTable.GetInt32(48112),
                    ConstantTable.GetInt32(48120),
                    ConstantTable.GetInt32(48128),
                    bmpImage.Width,
                    bmpImage.Height
                };
                bmpImage.Dispose();
                object objPicture = NewLateBinding.LateGet(objShapes, null, ParameterIds.GetString(183878), objArgs, null, null, null);
                if (blnLockAspect)
                {
                    NewLateBinding.LateSetComplex(objPicture, null, ParameterIds.GetString(183899), new object[] { (OfficeConstants.TriState)ConstantTable.GetInt32(48168) }, null, null, ConstantTable.GetInt32(48172) != 0, ConstantTable.GetInt32(48176) != 0);
                    if (intWidth != 0)
                    {
                        NewLateBinding.LateSetComplex(objPicture, null, ParameterIds.GetString(35645), new object[] { intWidth }, null, null, ConstantTable.GetInt32(48188) != 0, ConstantTable.GetInt32(48192) != 0);
                    }
                    else if (intHeight != 0)
                    {
                        NewLateBinding.LateSetComplex(objPicture, null, ParameterIds.GetString(183930), new object[] { intHeight }, null, null, ConstantTable.GetInt32(48204) != 0, ConstantTable.GetInt32(48208) != 0);
                    }
                    else if (fltScaleWidth != ConstantTable.GetSingle(48212))
                    {
                        // The scale is divided by a ConstantTable factor and passed through
                        // Sentinel012.Apply before the call.
                        object[] objScale = new object[] { Sentinel012.Apply(fltScaleWidth / ConstantTable.GetDouble(48224)), (OfficeConstants.TriState)ConstantTable.GetInt32(48236) };
                        NewLateBinding.LateCall(objPicture, null, ParameterIds.GetString(183943), objScale, null, null, null, true);
                    }
                    else if (fltScaleHeight != ConstantTable.GetSingle(48244))
                    {
                        object[] objScale = new object[] { Sentinel012.Apply(fltScaleHeight / ConstantTable.GetDouble(48256)), (OfficeConstants.TriState)ConstantTable.GetInt32(48268) };
                        NewLateBinding.LateCall(objPicture, null, ParameterIds.GetString(183964), objScale, null, null, null, true);
                    }
                }
                else
                {
                    // The aspect setting is set to a different ConstantTable value here so that
                    // width and height can be set separately.
                    NewLateBinding.LateSetComplex(objPicture, null, ParameterIds.GetString(183899), new object[] { (OfficeConstants.TriState)ConstantTable.GetInt32(48284) }, null, null, ConstantTable.GetInt32(48288) != 0, ConstantTable.GetInt32(48292) != 0);
                    // Non-short-circuit | is harmless here because both sides are plain
                    // comparisons.
                    if (intWidth != 0 | intHeight != 0)
                    {
                        if (intWidth != 0)
                            NewLateBinding.LateSetComplex(objPicture, null, ParameterIds.GetString(35645), new object[] { intWidth }, null, null, ConstantTable.GetInt32(48312) != 0, ConstantTable.GetInt32(48316) != 0);
                        if (intHeight != 0)
                            NewLateBinding.LateSetComplex(objPicture, null, ParameterIds.GetString(183930), new object[] { intHeight }, null, null, ConstantTable.GetInt32(48328) != 0, ConstantTable.GetInt32(48332) != 0);
                    }
                    else if (fltScaleWidth != ConstantTable.GetSingle(48336) | fltScaleHeight != ConstantTable.GetSingle(48344))
                    {
                        if (fltScaleWidth != ConstantTable.GetSingle(48352))
                        {
                            object[] objScale = new object[] { Sentinel012.Apply(fltScaleWidth / ConstantTable.GetDouble(48364)), (OfficeConstants.TriState)ConstantTable.GetInt32(48376) };
                            NewLateBinding.LateCall(objPicture, null, ParameterIds.GetString(183943), objScale, null, null, null, true);
                        }
                        if (fltScaleHeight != ConstantTable.GetSingle(48384))
                        {
                            object[] objScale = new object[] { Sentinel012.Apply(fltScaleHeight / ConstantTable.GetDouble(48396)), (OfficeConstants.TriState)ConstantTable.GetInt32(48408) };
                            NewLateBinding.LateCall(objPicture, null, ParameterIds.GetString(183964), objScale, null, null, null, true);
                        }
                    }
                }
                // The position is copied from the cell after sizing, so the picture's top and left
                // match the cell's.
                object objTop = NewLateBinding.LateGet(objCell.Inner, null, ParameterIds.GetString(6770), new object[0], null, null, null);
                NewLateBinding.LateSetComplex(objPicture, null, ParameterIds.GetString(6770), new object[] { objTop }, null, null, ConstantTable.GetInt32(48428) != 0, ConstantTable.GetInt32(48432) != 0);
                object objLeft = NewLateBinding.LateGet(objCell.Inner, null, ParameterIds.GetString(183987), new object[0], null, null, null);
                NewLateBinding.LateSetComplex(objPicture, null, ParameterIds.GetString(183987), new object[] { objLeft }, null, null, ConstantTable.GetInt32(48448) != 0, ConstantTable.GetInt32(48452) != 0);
                objPicture = null;
            }
        }

        /// <summary>
        /// Calls a single closing member; unlike Release, it keeps the reference and does not
        /// notify the owner.
        /// </summary>
        public void Close()
        {
            NewLateBinding.LateCall(objExternalApplication, null, ParameterIds.GetString(183994), new object[0], null, null, null, true);
        }

        /// <summary>
        /// Calls member 6300 on the wrapped object, then drops the reference so IsEmpty reports
        /// true. The owner is told to remove released children last.
        /// </summary>
        public void Release()
        {
            NewLateBinding.LateCall(objExternalApplication, null, ParameterIds.GetString(6300), new object[0], null, null, null, true);
            objExternalApplication = null;
            MyAllebexDbContext.RemoveReleasedChildren();
        }

        /// <summary>
        /// Maps each header text in row intRow to its 1-based column, reading columns 1 through
        /// CountItems(intRow). If that count is below 1, the map is empty.
        /// </summary>
        public Dictionary<string, int> GetHeaderMap(int intRow = 1, bool blnTransform = true, bool blnStrip = false)
        {
            Dictionary<string, int> dicHeaders = new Dictionary<string, int>();
            int intLast = CountItems(intRow);
            for (int intColumn = 1; intColumn <= intLast; intColumn++)
            {
                // Cells that StringCaster.AsString gives as null are skipped and never added.
                string strHeader = StringCaster.AsString(GetItem(intRow, intColumn));
                if (strHeader != null)
                {
                    // Holder0053.Apply always runs; the other two transforms depend on the flags,
                    // in this order.
                    strHeader = Holder0053.Apply(strHeader);
                    if (blnTransform)
                        strHeader = StaticInstanceHolder080.Apply(strHeader);
                    if (blnStrip)
                        strHeader = NotchCutter.Apply(strHeader);
                    // When two columns yield the same header text, the first column is kept;
                    // "Name" in columns 2 and 5 maps to 2.
                    if (!dicHeaders.ContainsKey(strHeader))
                        dicHeaders.Add(strHeader, intColumn);
                }
            }
            return dicHeaders;
        }
    }
}
