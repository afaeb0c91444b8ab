/*
 * Wraps one late-bound object together with the session that owns it and a list of LateBoundObject
 * wrappers for its items, so callers can look up, add, reorder, save and close items without
 * compile-time binding. Each member call goes through a helper that takes a target, a member name
 * from ParameterIds, an argument array and, where needed, a copy-back flag array; when a flag
 * comes back set, the possibly changed argument is read back into the caller's variable. Lookups
 * reuse an existing wrapper whose Text matches the found item's name instead of adding a second
 * one, and released wrappers are pruned before each lookup or add. When built with an empty key,
 * the constructor keeps one item as a placeholder that the first GetOrAddChild call may act on and
 * then forgets. Close releases the children before the wrapped object and then tells the owner to
 * drop disposed entries.
 */
using System;
using System.Collections.Generic;

namespace alleBex
{
	internal class ChildEntry
	{
		/// <summary>
		/// The owner and object are taken by ref but only read. The object passes through
		/// SharedValueHolder122 before being stored, the same helper applied to every late-bound
		/// result in this class.
		/// </summary>
		internal ChildEntry(ref ObjectSession owner, ref object comObject, string key = "")
		{
			this.placeholder = ObjectHolder.Value;
			this.owner = owner;
			this.comObject = SharedValueHolder122.Invoke(comObject);
			this.children = new List<LateBoundObject>();
			this.key = key;
			// keyIsEmpty holds only when the comparison helper returns 0 for key against the empty
			// string. The third argument to that helper is a flag from the constant table.
			bool keyIsEmpty = SentinelHolder59.Invoke(key, "", ConstantTable.GetInt(49180) != 0) == 0;
			checked
			{
				if (keyIsEmpty)
				{
					// The loop starts from a value read off the wrapped object through two chained
					// member reads. It runs while i stays at or above a table bound and steps by a
					// table value, invoking a member on the item at i on each pass.
					for (int i = SharedValueHolder87.Invoke(StaticHolder0624.Invoke(StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184242), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49184)), null, null, BoolArrayHolder.Flags), null, ParameterIds.GetString(183153), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49188)), null, null, BoolArrayHolder.Flags)); i >= ConstantTable.GetInt(49232); i += ConstantTable.GetInt(49228))
					{
						object[] indexArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49192));
						indexArgs[ConstantTable.GetInt(49196)] = i;
						bool[] copyBack = BoolArrayFactory.CreateArray(ConstantTable.GetInt(49200));
						copyBack[ConstantTable.GetInt(49204)] = (ConstantTable.GetInt(49208) != 0);
						object item = StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), indexArgs, null, null, copyBack);
						// A set flag means the callee may have changed the index argument, so i is
						// reassigned from it after conversion to int, which moves where the loop
						// continues.
						if (copyBack[ConstantTable.GetInt(49212)])
						{
							i = (int)SingletonHolder835.Invoke(SharedValueHolder122.Invoke(indexArgs[ConstantTable.GetInt(49216)]), SingletonHolder0273.Invoke(IntTypeHandle.GetTypeHandle()));
						}
						InstanceHolder308.Invoke(item, null, ParameterIds.GetString(6300), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49220)), null, null, null, ConstantTable.GetInt(49224) != 0);
					}
					// After the loop, the item at a fixed table index is kept as the placeholder
					// that GetOrAddChild checks.
					object[] firstArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49236));
					firstArgs[ConstantTable.GetInt(49240)] = ConstantTable.GetInt(49244);
					this.placeholder = SharedValueHolder122.Invoke(StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), firstArgs, null, null, BoolArrayHolder.Flags));
				}
			}
		}

		public ObjectSession Owner
		{
			get
			{
				return this.owner;
			}
		}

		public object Value
		{
			get
			{
				return this.comObject;
			}
		}

		public bool IsNull
		{
			get
			{
				return this.comObject == ObjectHolder.Value;
			}
		}

		public string Name
		{
			get
			{
				return SingletonHolder852.Invoke(StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(112893), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48792)), null, null, BoolArrayHolder.Flags));
			}
		}

		public string Key
		{
			get
			{
				return this.key;
			}
		}

		/// <summary>
		/// This uses the same chain of reads as the constructor's loop start. The addAtEnd branch
		/// of GetOrAddChild uses it to pick the item the new one is added after.
		/// </summary>
		public int Index
		{
			get
			{
				return SharedValueHolder87.Invoke(StaticHolder0624.Invoke(StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48796)), null, null, BoolArrayHolder.Flags), null, ParameterIds.GetString(183153), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48800)), null, null, BoolArrayHolder.Flags));
			}
		}

		public LateBoundObject GetOrAddChild(string name = "", LateBoundObject before = null, LateBoundObject after = null, bool addAtEnd = true)
		{
			this.RemoveReleasedChildren();
			LateBoundObject child = EmptyLateBoundObject.Value;
			// If an item with this name already resolves, WrapObject returns it, reusing a
			// matching wrapper when there is one. A new item is created only when the lookup
			// fails.
			if (this.TryResolve(name))
			{
				child = this.WrapObject(name);
			}
			else
			{
				object created;
				// Precedence is before, then after, then addAtEnd. With none of them, the add
				// member is called with a fresh argument array and no anchor.
				if (before != null)
				{
					object items = StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48804)), null, null, BoolArrayHolder.Flags);
					string addName = ParameterIds.GetString(183192);
					object[] addArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48808));
					addArgs[ConstantTable.GetInt(48812)] = before.Value;
					created = SharedValueHolder122.Invoke(StaticHolder0624.Invoke(items, null, addName, addArgs, null, null, BoolArrayHolder.Flags));
				}
				else if (after != null)
				{
					object items = StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48816)), null, null, BoolArrayHolder.Flags);
					string addName = ParameterIds.GetString(183192);
					object[] addArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48820));
					// Type.Missing fills the first positional slot so that after.Value lands in
					// the second, leaving the first optional parameter unset.
					addArgs[ConstantTable.GetInt(48824)] = Type.Missing;
					addArgs[ConstantTable.GetInt(48828)] = after.Value;
					created = SharedValueHolder122.Invoke(StaticHolder0624.Invoke(items, null, addName, addArgs, null, null, BoolArrayHolder.Flags));
				}
				else if (addAtEnd)
				{
					object items = StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48832)), null, null, BoolArrayHolder.Flags);
					string addName = ParameterIds.GetString(183192);
					object[] addArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48836));
					addArgs[ConstantTable.GetInt(48840)] = Type.Missing;
					int afterSlot = ConstantTable.GetInt(48844);
					object source = this.comObject;
					string itemName = ParameterIds.GetString(184177);
					object[] indexArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48848));
					object lastIndex;
					// Index is read once and kept in lastIndex, so the copy-back write below
					// targets the same position that was used for the lookup.
					indexArgs[ConstantTable.GetInt(48852)] = lastIndex = this.Index;
					addArgs[afterSlot] = StaticHolder0624.Invoke(source, null, itemName, indexArgs, null, null, BoolArrayHolder.Flags);
					bool[] copyBack = BoolArrayFactory.CreateArray(ConstantTable.GetInt(48856));
					copyBack[ConstantTable.GetInt(48860)] = (ConstantTable.GetInt(48864) != 0);
					object added = StaticHolder0624.Invoke(items, null, addName, addArgs, null, null, copyBack);
					// If the add call reports a changed anchor argument, that argument is written
					// back to the item at lastIndex through a late-bound set.
					if (copyBack[ConstantTable.GetInt(48868)])
					{
						string setName = ParameterIds.GetString(184177);
						object[] setArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48872));
						setArgs[ConstantTable.GetInt(48876)] = lastIndex;
						setArgs[ConstantTable.GetInt(48880)] = addArgs[ConstantTable.GetInt(48884)];
						InstanceHolder803.Invoke(source, null, setName, setArgs, null, null, ConstantTable.GetInt(48888) != 0, ConstantTable.GetInt(48892) != 0);
					}
					created = SharedValueHolder122.Invoke(added);
				}
				else
				{
					created = SharedValueHolder122.Invoke(StaticHolder0624.Invoke(StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48896)), null, null, BoolArrayHolder.Flags), null, ParameterIds.GetString(183192), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48900)), null, null, BoolArrayHolder.Flags));
				}
				ChildEntry self = this;
				// The new wrapper takes the requested name as its key and joins children, so later
				// WrapObject calls can find it.
				child = new LateBoundObject(ref self, ref created, name);
				Slot127.Execute(this.children, child);
			}
			// This runs at most once per instance. If no child's Text matches the placeholder's
			// name, a member is invoked on the placeholder. In either case the field is then
			// reset, so later calls skip this step.
			if (this.placeholder != null)
			{
				if (InstanceHolder0716.Execute(this.children, new Predicate<LateBoundObject>(this.MatchesPlaceholder)) == null)
				{
					InstanceHolder308.Invoke(this.placeholder, null, ParameterIds.GetString(6300), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48904)), null, null, null, ConstantTable.GetInt(48908) != 0);
				}
				this.placeholder = ObjectHolder.Value;
			}
			return child;
		}

		/// <summary>
		/// Finds the item by child.Text and invokes a member on it with before or after as the
		/// anchor. before wins over after, and with neither the method does nothing.
		/// </summary>
		public void WriteValue(LateBoundObject child, LateBoundObject before = null, LateBoundObject after = null)
		{
			if (before != null)
			{
				object[] nameArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48912));
				nameArgs[ConstantTable.GetInt(48916)] = child.Text;
				bool[] copyBack = BoolArrayFactory.CreateArray(ConstantTable.GetInt(48920));
				copyBack[ConstantTable.GetInt(48924)] = (ConstantTable.GetInt(48928) != 0);
				object item = StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), nameArgs, null, null, copyBack);
				// On copy-back, child.Text is overwritten with the argument converted to string.
				if (copyBack[ConstantTable.GetInt(48932)])
				{
					child.Text = StringCaster2.Cast(SingletonHolder835.Invoke(SharedValueHolder122.Invoke(nameArgs[ConstantTable.GetInt(48936)]), SingletonHolder0273.Invoke(StringTypeHandle.GetTypeHandle())));
				}
				string moveName = ParameterIds.GetString(184190);
				object[] moveArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48940));
				moveArgs[ConstantTable.GetInt(48944)] = before.Value;
				InstanceHolder308.Invoke(item, null, moveName, moveArgs, null, null, null, ConstantTable.GetInt(48948) != 0);
				return;
			}
			if (after != null)
			{
				object[] nameArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48952));
				nameArgs[ConstantTable.GetInt(48956)] = child.Text;
				bool[] copyBack = BoolArrayFactory.CreateArray(ConstantTable.GetInt(48960));
				copyBack[ConstantTable.GetInt(48964)] = (ConstantTable.GetInt(48968) != 0);
				object item = StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), nameArgs, null, null, copyBack);
				if (copyBack[ConstantTable.GetInt(48972)])
				{
					child.Text = StringCaster2.Cast(SingletonHolder835.Invoke(SharedValueHolder122.Invoke(nameArgs[ConstantTable.GetInt(48976)]), SingletonHolder0273.Invoke(StringTypeHandle.GetTypeHandle())));
				}
				string moveName = ParameterIds.GetString(184190);
				object[] moveArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48980));
				moveArgs[ConstantTable.GetInt(48984)] = Type.Missing;
				moveArgs[ConstantTable.GetInt(48988)] = after.Value;
				InstanceHolder308.Invoke(item, null, moveName, moveArgs, null, null, null, ConstantTable.GetInt(48992) != 0);
			}
		}

		/// <summary>
		/// item is passed as the lookup argument as-is, so it may be a name or any other value the
		/// late-bound lookup accepts.
		/// </summary>
		public LateBoundObject WrapObject(object item)
		{
			// state carries the found item so that the Predicate below can compare against it.
			ChildEntry.LookupState state = new ChildEntry.LookupState();
			this.RemoveReleasedChildren();
			object[] itemArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(48996));
			itemArgs[ConstantTable.GetInt(49000)] = item;
			bool[] copyBack = BoolArrayFactory.CreateArray(ConstantTable.GetInt(49004));
			copyBack[ConstantTable.GetInt(49008)] = (ConstantTable.GetInt(49012) != 0);
			object value = StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), itemArgs, null, null, copyBack);
			if (copyBack[ConstantTable.GetInt(49016)])
			{
				item = SharedValueHolder122.Invoke(itemArgs[ConstantTable.GetInt(49020)]);
			}
			state.candidate = SharedValueHolder122.Invoke(value);
			LateBoundObject child;
			// The first child whose Text equals the candidate's name member is reused. Only if
			// none matches is a new wrapper with an empty key created and added.
			if ((child = InstanceHolder0716.Execute(this.children, new Predicate<LateBoundObject>(state.NameMatches))) == null)
			{
				ChildEntry self = this;
				child = new LateBoundObject(ref self, ref state.candidate, "");
				Slot127.Execute(this.children, child);
			}
			return child;
		}

		/// <summary>
		/// The success and failure results both come from the constant table. Any exception from
		/// the lookup takes the failure path.
		/// </summary>
		public bool TryResolve(object item)
		{
			bool result;
			try
			{
				object[] itemArgs = ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49024));
				itemArgs[ConstantTable.GetInt(49028)] = item;
				bool[] copyBack = BoolArrayFactory.CreateArray(ConstantTable.GetInt(49032));
				copyBack[ConstantTable.GetInt(49036)] = (ConstantTable.GetInt(49040) != 0);
				object found = StaticHolder0624.Invoke(this.comObject, null, ParameterIds.GetString(184177), itemArgs, null, null, copyBack);
				if (copyBack[ConstantTable.GetInt(49044)])
				{
					item = SharedValueHolder122.Invoke(itemArgs[ConstantTable.GetInt(49048)]);
				}
				// The found object is passed through the helper but not kept; only whether the
				// lookup threw matters.
				SharedValueHolder122.Invoke(found);
				result = (ConstantTable.GetInt(49052) != 0);
			}
			catch (Exception ex)
			{
				// The exception is handed to one helper, and a second helper runs after the result
				// is set.
				ValueHolder119.Invoke(ex);
				result = (ConstantTable.GetInt(49056) != 0);
				StaticInstanceHolder077.Invoke();
			}
			return result;
		}

		public void Close()
		{
			// Children are cleared first, so the wrappers are handled before the parent object
			// receives its member call.
			this.ClearChildren();
			InstanceHolder308.Invoke(this.comObject, null, ParameterIds.GetString(6104), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49144)), null, null, null, ConstantTable.GetInt(49148) != 0);
			// IsNull compares against this same value, so it reports true after Close.
			this.comObject = ObjectHolder.Value;
			// The owner is told last, after this entry no longer holds its object.
			this.Owner.RemoveDisposed();
		}

		public void Save()
		{
			InstanceHolder308.Invoke(this.comObject, null, ParameterIds.GetString(183994), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49152)), null, null, null, ConstantTable.GetInt(49156) != 0);
		}

		/// <summary>
		/// The workbook's path. It is read by a late-bound member whose name is one of the
		/// product's hidden strings that no caller shows, so it cannot be read here.
		/// </summary>
		public string FullName
		{
			get
			{
				throw new NotSupportedException(nameof(FullName));
			}
		}

		/// <summary>
		/// Saves the workbook under the path in the format. The late-bound member's name is one of
		/// the product's hidden strings that no caller shows, so it cannot be called here.
		/// </summary>
		public void SaveAs(string fileName, SpreadsheetFormats.SaveFormat format, string password)
		{
			throw new NotSupportedException(nameof(SaveAs));
		}

		internal void RemoveReleasedChildren()
		{
			checked
			{
				// Entries are removed by index, starting from the list's count less a table
				// offset. This runs at the start of GetOrAddChild and WrapObject, so their name
				// matching never sees released wrappers.
				for (int i = InstanceHolder142.Execute(this.children) - ConstantTable.GetInt(49160); i >= ConstantTable.GetInt(49168); i += ConstantTable.GetInt(49164))
				{
					bool isEmpty = SingletonHolder222.Execute(this.children, i).IsEmpty;
					if (isEmpty)
					{
						Holder27.Execute(this.children, i);
					}
				}
			}
		}

		private void ClearChildren()
		{
			// Each element is visited through a helper that takes the enumerator by ref. The
			// finally block disposes the enumerator even if a helper throws, and afterwards the
			// list itself goes to one more helper.
			List<LateBoundObject>.Enumerator enumerator = InstanceHolder823.Execute(this.children);
			try
			{
				while (CoralAnchor.Invoke(ref enumerator))
				{
					StaticHolder0563.Invoke(ref enumerator);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
			InstanceHolder0174.Execute(this.children);
		}

		/// <summary>
		/// Compares a child's Text with the placeholder's name member using the comparison helper
		/// and a table flag, mirroring LookupState.NameMatches.
		/// </summary>
		private bool MatchesPlaceholder(LateBoundObject child)
		{
			return SingletonHolder0724.Invoke(child.Text, StaticHolder0624.Invoke(this.placeholder, null, ParameterIds.GetString(112893), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(49172)), null, null, BoolArrayHolder.Flags), ConstantTable.GetInt(49176) != 0);
		}

		/// <summary>
		/// The session this entry belongs to, read by Close to drop disposed entries.
		/// </summary>
		private readonly ObjectSession owner;

		/// <summary>
		/// Target of every late-bound call in this class; Close replaces it with
		/// ObjectHolder.Value.
		/// </summary>
		private object comObject;

		/// <summary>
		/// Wrappers handed out by GetOrAddChild and WrapObject, pruned of empty ones before each
		/// lookup.
		/// </summary>
		private List<LateBoundObject> children;

		private string key;

		/// <summary>
		/// Set only by the constructor when key is empty, and cleared by the first GetOrAddChild
		/// call.
		/// </summary>
		private object placeholder;

		/// <summary>
		/// Holds the candidate so that an instance method can serve as the Predicate for the search
		/// in WrapObject.
		/// </summary>
		internal sealed class LookupState
		{
			internal bool NameMatches(LateBoundObject child)
			{
				return SingletonHolder0724.Invoke(child.Text, StaticHolder0624.Invoke(this.candidate, null, ParameterIds.GetString(112893), ObjectArrayFactory.CreateArray(ConstantTable.GetInt(81000)), null, null, BoolArrayHolder.Flags), ConstantTable.GetInt(81004) != 0);
			}

			/// <summary>
			/// WrapObject assigns this before the search and passes it by ref to a new wrapper when
			/// no child matches.
			/// </summary>
			public object candidate;
		}
	}
}
