/*
 * Wraps one object held in _inner and reaches its members by name: each property or method takes a
 * member-name string from ParameterIds, builds an argument array whose length comes from
 * ConstantTable, and passes the target, name and arguments to a static helper that reads, sets or
 * invokes that member. Getters run the helper's result through a converter: SharedValueHolder87
 * for the int properties and SingletonHolder852 for the string ones. Setters put the new value
 * into one argument slot. The only state is _inner. The constructor sets it, and only the Label
 * setter replaces it, when a write-back flag is raised. The Apply methods skip each styling option
 * left at zero or null, so callers pass only the settings they want applied.
 */
using System;
using System.Collections;

namespace alleBex
{
    /// <summary>
    /// Nothing is cached apart from the wrapped object itself, so every property read below is a
    /// fresh helper call against that object.
    /// </summary>
    internal class LateBoundObject2
    {
        /// <summary>
        /// The wrapped target that every member reads. Only the constructor and the write-back step
        /// of the Label setter assign it.
        /// </summary>
        private object _inner;

        internal LateBoundObject2(object inner)
        {
            // The argument goes through SharedValueHolder122 before it is stored. The Label setter
            // applies the same helper to the slot it copies back, so both assignments store what
            // that helper produces.
            _inner = SharedValueHolder122.ec8891c8d34aaa140386e906e3845576110(inner);
        }

        /// <summary>
        /// Returns the stored object as is, with no member call.
        /// </summary>
        public object Inner
        {
            get
            {
                return _inner;
            }
        }

        public bool IsNull
        {
            get
            {
                // Compares the stored object with the shared ObjectHolder.Value using ==. No
                // member call is made, so this check never reaches the wrapped object.
                return _inner == ObjectHolder.Value;
            }
        }

        public int Row
        {
            get
            {
                // Reads the member named by entry 183089 with a fresh argument array and the
                // shared BoolArrayHolder.Flags, then converts the result to int with
                // SharedValueHolder87.
                return SharedValueHolder87.ec8891c8d34aaa140386e906e3845576110(StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183089), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46252)), null, null, BoolArrayHolder.Flags));
            }
        }

        public int Column
        {
            get
            {
                // Same shape as Row with a different member-name entry. IsSamePosition relies on
                // both properties.
                return SharedValueHolder87.ec8891c8d34aaa140386e906e3845576110(StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183102), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46256)), null, null, BoolArrayHolder.Flags));
            }
        }

        public object Value
        {
            get
            {
                // Unlike Row, Column and Text, the getter returns the helper's result unconverted,
                // so callers receive whatever type the member yields.
                return StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(5568), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46260)), null, null, BoolArrayHolder.Flags);
            }

            set
            {
                // Uses the same member-name entry as the getter, so reading and writing address
                // one member. The write goes through ValueHolder132 with the shared
                // TypeArrayHolder.Types.
                object obj = _inner;
                string name = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(5568);
                object[] args = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46264));
                // The slot index also comes from ConstantTable. It must fall within the length
                // used on the line above, or the store throws IndexOutOfRangeException.
                args[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46268)] = value;
                ValueHolder132.ec8891c8d34aaa140386e906e3845576110(obj, null, name, args, null, TypeArrayHolder.Types);
            }
        }

        public string Text
        {
            get
            {
                // Reads a member and converts the result to string with SingletonHolder852. The
                // setter below uses the same member-name entry.
                return SingletonHolder852.ec8891c8d34aaa140386e906e3845576110(StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183109), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46272)), null, null, BoolArrayHolder.Flags));
            }

            set
            {
                // Same write pattern as the Value setter: one argument slot holds the new string,
                // and ValueHolder132 performs the write.
                object obj = _inner;
                string name = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183109);
                object[] args = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46276));
                args[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46280)] = value;
                ValueHolder132.ec8891c8d34aaa140386e906e3845576110(obj, null, name, args, null, TypeArrayHolder.Types);
            }
        }

        public string Label
        {
            get
            {
                string result;
                // Reads a member of _inner, then a member of that result, and hands the second
                // result to InstanceHolder367 with a ConstantTable value and a flag. The label is
                // read only when that test passes.
                if (InstanceHolder367.ec8891c8d34aaa140386e906e3845576110(StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183132), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46284)), null, null, BoolArrayHolder.Flags), null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183153), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46288)), null, null, BoolArrayHolder.Flags), ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46292), ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46296) != 0))
                {
                    // Reads the member first used in the test (entry 183132) again, this time with
                    // an argument placed in one slot. It then reads member 183164 of that result
                    // and converts it to string.
                    object obj = _inner;
                    string name = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183132);
                    object[] args = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46300));
                    args[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46304)] = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46308);
                    result = SingletonHolder852.ec8891c8d34aaa140386e906e3845576110(StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(obj, null, name, args, null, null, BoolArrayHolder.Flags), null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183164), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46312)), null, null, BoolArrayHolder.Flags));
                }
                else
                {
                    // When the test fails the getter returns an empty string rather than null, so
                    // callers always get a string back.
                    result = "";
                }
                return result;
            }

            set
            {
                // Initialised before the try so the variable is definitely assigned when the
                // finally block reads it.
                IEnumerator enumerator = default;
                // Reads member 183179 of _inner once, before the loop, and keeps it as obj2. That
                // object is used only after the loop, as the target of the write.
                object obj = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183179), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46316)), null, null, BoolArrayHolder.Flags);
                object obj2 = SharedValueHolder122.ec8891c8d34aaa140386e906e3845576110(obj);
                try
                {
                    // Enumerates _inner itself, cast to IEnumerable, rather than obj2. For each
                    // item it reads the same member the getter tests (entry 183132) and invokes
                    // member 6300 on it. All of this runs before the new value is written below.
                    enumerator = SharedHolder712.ec7a59ad40f5a883eaa70a722c8e5266cb0(EnumerableCaster.CastToEnumerable(_inner));
                    while (InstanceHolder0193.ec7a59ad40f5a883eaa70a722c8e5266cb0(enumerator))
                    {
                        object obj3 = Holder0096.ec7a59ad40f5a883eaa70a722c8e5266cb0(enumerator);
                        object obj4 = SharedValueHolder122.ec8891c8d34aaa140386e906e3845576110(obj3);
                        object obj5 = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(obj4, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183132), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46320)), null, null, BoolArrayHolder.Flags);
                        InstanceHolder308.ec8891c8d34aaa140386e906e3845576110(obj5, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(6300), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46324)), null, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46328) != 0);
                    }
                }
                finally
                {
                    // Disposes the enumerator when it implements IDisposable. Because this sits in
                    // finally, it also runs when a member call inside the loop throws.
                    IDisposable disposable = DisposableCaster.AsDisposable(enumerator);
                    if (disposable != null)
                    {
                        GestureTracker.ec7a59ad40f5a883eaa70a722c8e5266cb0(DisposableCaster.AsDisposable(enumerator));
                    }
                }
                // The write below happens only when SentinelHolder59, given the value, an empty
                // string and a flag, returns nonzero. Otherwise the setter ends after the loop.
                if (SentinelHolder59.ec8891c8d34aaa140386e906e3845576110(value, "", ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46332) != 0) != 0)
                {
                    object obj6 = obj2;
                    string name = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183132);
                    object[] args = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46336));
                    // Reads member 183132 of obj2, then invokes member 183192 on that result with
                    // two arguments: the wrapped object and the new value.
                    object obj7 = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(obj6, null, name, args, null, null, BoolArrayHolder.Flags);
                    string name2 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183192);
                    object[] args2 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46340));
                    args2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46344)] = _inner;
                    args2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46348)] = value;
                    // The flag array tells the helper which argument slots it may write back. Its
                    // length and both flag values come from ConstantTable.
                    bool[] flags = BoolArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46352));
                    flags[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46356)] = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46360) != 0;
                    flags[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46364)] = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46368) != 0;
                    InstanceHolder308.ec8891c8d34aaa140386e906e3845576110(obj7, null, name2, args2, null, null, flags, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46372) != 0);
                    // After the call, each raised flag copies its argument slot back. One slot
                    // replaces _inner through SharedValueHolder122; the other becomes the value
                    // parameter.
                    if (flags[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46376)])
                    {
                        _inner = SharedValueHolder122.ec8891c8d34aaa140386e906e3845576110(args2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46380)]);
                    }
                    if (flags[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46384)])
                    {
                        // The copied-back slot is converted by SingletonHolder835 using the Type
                        // built from StringTypeHandle, then cast to string before it is assigned.
                        object instance = SharedValueHolder122.ec8891c8d34aaa140386e906e3845576110(args2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46388)]);
                        RuntimeTypeHandle handle = StringTypeHandle.GetTypeHandle();
                        Type type = SingletonHolder0273.ec8891c8d34aaa140386e906e3845576110(handle);
                        string text = StringCaster2.Cast(SingletonHolder835.ec8891c8d34aaa140386e906e3845576110(instance, type));
                        value = text;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a four-row table, each row pairing one includeEdge argument with a BordersIndex
        /// value. For every row that passes the Holder0246 test it reads member 183199 of _inner
        /// with that row's index slot as argument, then applies line style, weight and color to the
        /// result.
        /// </summary>
        public void ApplyBorders(ExcelConstants.LineStyle lineStyle = default(ExcelConstants.LineStyle), ExcelConstants.BorderWeight weight = default(ExcelConstants.BorderWeight), object color = null, bool includeEdge1 = false, bool includeEdge2 = false, bool includeEdge3 = false, bool includeEdge4 = false)
        {
            // Each of the four blocks below fills one row. The row position, the row length and
            // both slot positions come from ConstantTable, and each BordersIndex is cast from a
            // ConstantTable value.
            object[][] array = ObjectJaggedArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46392));
            int num = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46396);
            object[] array3 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46400));
            array3[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46404)] = includeEdge1;
            array3[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46408)] = (ExcelConstants.BordersIndex)ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46412);
            array[num] = array3;
            int num2 = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46416);
            object[] array5 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46420));
            array5[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46424)] = includeEdge2;
            array5[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46428)] = (ExcelConstants.BordersIndex)ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46432);
            array[num2] = array5;
            int num3 = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46436);
            object[] array7 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46440));
            array7[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46444)] = includeEdge3;
            array7[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46448)] = (ExcelConstants.BordersIndex)ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46452);
            array[num3] = array7;
            int num4 = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46456);
            object[] array9 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46460));
            array9[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46464)] = includeEdge4;
            array9[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46468)] = (ExcelConstants.BordersIndex)ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46472);
            array[num4] = array9;
            object[][] array10 = array;
            // Walks the rows by index. The step uses checked addition, so an overflowing index
            // throws OverflowException instead of wrapping.
            for (int num5 = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46476); num5 < ObjectJaggedArrayLength.GetLength(array10); num5 = checked(num5 + ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46568)))
            {
                object[] array11 = array10[num5];
                // Holder0246 judges one slot of the row. Rows that fail are skipped entirely, and
                // no member is read for them.
                if (Holder0246.ec8891c8d34aaa140386e906e3845576110(array11[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46480)]))
                {
                    object obj = _inner;
                    string name = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183199);
                    object[] args = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46484));
                    args[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46488)] = array11[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46492)];
                    // The read is given a flag array. If the helper raises the flag, the argument
                    // slot is copied back into the row through SharedValueHolder122.
                    bool[] flags2 = BoolArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46496));
                    flags2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46500)] = ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46504) != 0;
                    object obj3 = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(obj, null, name, args, null, null, flags2);
                    if (flags2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46508)])
                    {
                        array11[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46512)] = SharedValueHolder122.ec8891c8d34aaa140386e906e3845576110(args[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46516)]);
                    }
                    // Zero is the default for lineStyle, so when a caller omits it no call is
                    // made. Weight follows the same rule with zero, and color with null.
                    if (lineStyle != 0)
                    {
                        string name2 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183214);
                        object[] args2 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46520));
                        args2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46524)] = lineStyle;
                        // Up to three settings go to the same obj3, each through InstanceHolder803
                        // with its own one-value argument array and two ConstantTable flags.
                        InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj3, null, name2, args2, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46528) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46532) != 0);
                    }
                    if (weight != 0)
                    {
                        string name3 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183233);
                        object[] args3 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46536));
                        args3[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46540)] = weight;
                        InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj3, null, name3, args3, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46544) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46548) != 0);
                    }
                    if (color != null)
                    {
                        // This color member-name entry (183246) is the same one ApplyEventHandlers
                        // and ApplyCellStyle use for their color argument.
                        string name4 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183246);
                        object[] args4 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46552));
                        args4[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46556)] = color;
                        InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj3, null, name4, args4, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46560) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46564) != 0);
                    }
                }
            }
        }

        /// <summary>
        /// Applies up to five optional settings to member 183257 of _inner, re-reading that member
        /// for each setting rather than holding one reference. Each null argument is skipped. The
        /// settings run in the order text, number, color, firstFlag, secondFlag, which differs from
        /// the parameter order.
        /// </summary>
        public void ApplyEventHandlers(object text = null, object number = null, object firstFlag = null, object secondFlag = null, object color = null)
        {
            if (text != null)
            {
                // Text is applied only when StringCaster.AsString returns non-null. A non-null
                // argument that fails this check is ignored without an error.
                if (StringCaster.AsString(text) != null)
                {
                    object obj = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183257), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46572)), null, null, BoolArrayHolder.Flags);
                    string name = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(112893);
                    object[] args = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46576));
                    args[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46580)] = text;
                    InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj, null, name, args, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46584) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46588) != 0);
                }
            }
            if (number != null)
            {
                // Number must pass ElmRebate after SharedValueHolder122. The value actually stored
                // is FileSnapshot's result, not the argument as given.
                if (ElmRebate.ec8891c8d34aaa140386e906e3845576110(SharedValueHolder122.ec8891c8d34aaa140386e906e3845576110(number)))
                {
                    object obj2 = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183257), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46592)), null, null, BoolArrayHolder.Flags);
                    string name2 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183266);
                    object[] args2 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46596));
                    args2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46600)] = FileSnapshot.ec8891c8d34aaa140386e906e3845576110(SharedValueHolder122.ec8891c8d34aaa140386e906e3845576110(number));
                    InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj2, null, name2, args2, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46604) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46608) != 0);
                }
            }
            // Color is checked only for null and is passed to the member unchanged.
            if (color != null)
            {
                object obj3 = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183257), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46612)), null, null, BoolArrayHolder.Flags);
                string name3 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183246);
                object[] array = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46616));
                array[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46620)] = color;
                InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj3, null, name3, array, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46624) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46628) != 0);
            }
            if (firstFlag != null)
            {
                // The flag is applied only when the ec4ee854caf7ff62c3b160a0fca17ae2060 check
                // returns non-null. The argument stored is the original object, not the check's
                // result.
                if (ec4ee854caf7ff62c3b160a0fca17ae2060.ec1796ae224559fd41f9eb288ee814dfce0(firstFlag) != null)
                {
                    object obj4 = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183257), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46632)), null, null, BoolArrayHolder.Flags);
                    string name4 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183275);
                    object[] args3 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46636));
                    args3[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46640)] = firstFlag;
                    InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj4, null, name4, args3, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46644) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46648) != 0);
                }
            }
            if (secondFlag != null)
            {
                // Same check and same storage rule as firstFlag, but against member 183284.
                if (ec4ee854caf7ff62c3b160a0fca17ae2060.ec1796ae224559fd41f9eb288ee814dfce0(secondFlag) != null)
                {
                    object obj5 = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183257), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46652)), null, null, BoolArrayHolder.Flags);
                    string name5 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183284);
                    object[] args4 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46656));
                    args4[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46660)] = secondFlag;
                    InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj5, null, name5, args4, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46664) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46668) != 0);
                }
            }
        }

        /// <summary>
        /// Follows the ApplyEventHandlers pattern, with one difference. The alignments, texts and
        /// flags are written directly on _inner through ValueHolder132. Only color goes to a member
        /// object (entry 183407) through InstanceHolder803.
        /// </summary>
        public void ApplyCellStyle(ExcelConstants.HorizontalAlignment firstStyle = default(ExcelConstants.HorizontalAlignment), ExcelConstants.VerticalAlignment secondStyle = default(ExcelConstants.VerticalAlignment), object firstText = null, object secondText = null, object firstFlag = null, object secondFlag = null, object color = null)
        {
            // Zero is the default and means "not given". As a result, an alignment whose enum
            // value is zero cannot be applied through this method.
            if (firstStyle != 0)
            {
                object obj = _inner;
                string name = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183297);
                object[] args = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46672));
                args[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46676)] = firstStyle;
                ValueHolder132.ec8891c8d34aaa140386e906e3845576110(obj, null, name, args, null, TypeArrayHolder.Types);
            }
            // Same zero-means-skip rule as firstStyle, for the vertical alignment member.
            if (secondStyle != 0)
            {
                object obj2 = _inner;
                string name2 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183336);
                object[] args2 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46680));
                args2[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46684)] = secondStyle;
                ValueHolder132.ec8891c8d34aaa140386e906e3845576110(obj2, null, name2, args2, null, TypeArrayHolder.Types);
            }
            if (firstText != null)
            {
                // The string check matches ApplyEventHandlers: a non-null argument that
                // StringCaster.AsString rejects is skipped silently.
                if (StringCaster.AsString(firstText) != null)
                {
                    object obj3 = _inner;
                    string name3 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183371);
                    object[] args3 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46688));
                    args3[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46692)] = firstText;
                    ValueHolder132.ec8891c8d34aaa140386e906e3845576110(obj3, null, name3, args3, null, TypeArrayHolder.Types);
                }
            }
            if (secondText != null)
            {
                // Same string check as firstText, written to member 183382.
                if (StringCaster.AsString(secondText) != null)
                {
                    object obj4 = _inner;
                    string name4 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183382);
                    object[] args4 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46696));
                    args4[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46700)] = secondText;
                    ValueHolder132.ec8891c8d34aaa140386e906e3845576110(obj4, null, name4, args4, null, TypeArrayHolder.Types);
                }
            }
            if (color != null)
            {
                // Color is applied to a member of _inner rather than to _inner itself. That member
                // is read afresh on every call.
                object obj5 = StaticHolder0624.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183407), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46704)), null, null, BoolArrayHolder.Flags);
                string name5 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183246);
                object[] args5 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46708));
                args5[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46712)] = color;
                InstanceHolder803.ec8891c8d34aaa140386e906e3845576110(obj5, null, name5, args5, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46716) != 0, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46720) != 0);
            }
            if (firstFlag != null)
            {
                // Flags use the same non-null check as in ApplyEventHandlers, but they are set
                // directly on _inner through ValueHolder132.
                if (ec4ee854caf7ff62c3b160a0fca17ae2060.ec1796ae224559fd41f9eb288ee814dfce0(firstFlag) != null)
                {
                    object obj6 = _inner;
                    string name6 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183424);
                    object[] args6 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46724));
                    args6[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46728)] = firstFlag;
                    ValueHolder132.ec8891c8d34aaa140386e906e3845576110(obj6, null, name6, args6, null, TypeArrayHolder.Types);
                }
            }
            if (secondFlag != null)
            {
                // Same check and write as firstFlag, aimed at member 183441.
                if (ec4ee854caf7ff62c3b160a0fca17ae2060.ec1796ae224559fd41f9eb288ee814dfce0(secondFlag) != null)
                {
                    object obj7 = _inner;
                    string name7 = ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183441);
                    object[] args7 = ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46732));
                    args7[ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46736)] = secondFlag;
                    ValueHolder132.ec8891c8d34aaa140386e906e3845576110(obj7, null, name7, args7, null, TypeArrayHolder.Types);
                }
            }
        }

        public void Activate()
        {
            // Invokes member 183462 directly on _inner with an argument array and a trailing
            // ConstantTable flag. Nothing is returned to the caller.
            InstanceHolder308.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183462), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46740)), null, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46744) != 0);
        }

        public void Refresh()
        {
            // Same call shape as Activate with a different member-name entry. It also targets
            // _inner directly, not a member object.
            InstanceHolder308.ec8891c8d34aaa140386e906e3845576110(_inner, null, ParameterIds.ecb441b6ba8da89dcfb8896454cf73b9af0(183489), ObjectArrayFactory.CreateArray(ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46748)), null, null, null, ConstantTable.ec4be09f5f21a868cb76d0f12632204bc70(46752) != 0);
        }

        /// <summary>
        /// Compares Column first and reads Row only when the columns match, so a call makes two to
        /// four member reads. For example, positions (row 3, column 2) and (row 5, column 2) match
        /// on Column, differ on Row, and give false. A null other throws NullReferenceException.
        /// </summary>
        public bool IsSamePosition(LateBoundObject2 other) => Column == other.Column && Row == other.Row;
    }
}
