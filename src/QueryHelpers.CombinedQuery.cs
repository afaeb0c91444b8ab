/*
 * Lazily produces the selector's result for every combination of elements from seven sequences, as
 * seven nested loops with the first sequence outermost and the seventh innermost. The owning query
 * holds the sequences and the selector. Its enumerator keeps one enumerator and one current
 * element per level in fields, so a call can leave mid-loop and a later call can pick up at the
 * innermost level. Sequences two to seven are passed through SequenceCaster.Memoize once, on the
 * first MoveNext, and are then enumerated afresh for every element of the level above. The first
 * sequence is enumerated once, as given. Level enumerators and then the wrapped sequences are
 * released when the loops run out, when an exception escapes MoveNext, or on an explicit Dispose.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
	internal static partial class QueryHelpers
	{
		private sealed partial class CombinedQuery<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult>
		{
			/// <summary>
			/// Sequences for levels one to seven, read by the enumerator through its owner field;
			/// only the first is enumerated directly, the rest are wrapped on the first MoveNext.
			/// </summary>
			public IEnumerable<TFirst> FirstSequence;
			public IEnumerable<TSecond> SecondSequence;
			public IEnumerable<TThird> ThirdSequence;
			public IEnumerable<TFourth> FourthSequence;
			public IEnumerable<TFifth> FifthSequence;
			public IEnumerable<TSixth> SixthSequence;
			public IEnumerable<TSeventh> SeventhSequence;
			/// <summary>
			/// Called once per complete combination with one element from each level, in level
			/// order; its return value becomes Current.
			/// </summary>
			public Func<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult> Selector;

			private sealed partial class CombinedQueryEnumerator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IDisposable, IEnumerator
			{
				/// <summary>
				/// Set to 0 before setup, tested for -2 in GetEnumerator, set to negative values by
				/// the dispose helpers and to -1 by Dispose; other values come from ConstantTable.
				/// </summary>
				private int state;
				private TResult current;
				/// <summary>
				/// GetEnumerator reuses this instance only on the thread recorded here.
				/// </summary>
				private int initialThreadId;
				/// <summary>
				/// Supplies the sequences and selector; it is the only field GetEnumerator copies
				/// into a new instance.
				/// </summary>
				public CombinedQuery<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult> owner;
				/// <summary>
				/// Wrapped inner sequences, kept so each level can call GetEnumerator again for
				/// every element of the level above.
				/// </summary>
				private IEnumerable<TSecond> secondSource;
				private IEnumerable<TThird> thirdSource;
				private IEnumerable<TFourth> fourthSource;
				private IEnumerable<TFifth> fifthSource;
				private IEnumerable<TSixth> sixthSource;
				private IEnumerable<TSeventh> seventhSource;
				/// <summary>
				/// Obtained through DisposableCaster.AsDisposable: firstDisposable belongs to
				/// secondSource, resource2 to thirdSource, and so on up to resource6 for
				/// seventhSource.
				/// </summary>
				private IDisposable firstDisposable;
				private IDisposable resource2;
				private IDisposable resource3;
				private IDisposable fourthDisposable;
				private IDisposable fifthDisposable;
				private IDisposable resource6;
				/// <summary>
				/// One live enumerator per level; a level's enumerator is replaced each time the
				/// level above advances.
				/// </summary>
				private IEnumerator<TFirst> enumerator1;
				private IEnumerator<TSecond> enumerator2;
				private IEnumerator<TThird> enumerator3;
				private IEnumerator<TFourth> enumerator4;
				private IEnumerator<TFifth> enumerator5;
				private IEnumerator<TSixth> enumerator6;
				private IEnumerator<TSeventh> enumerator7;
				/// <summary>
				/// Elements chosen at levels one to six, held across calls until the selector runs;
				/// the seventh element is needed only for that one call, so it stays a local.
				/// </summary>
				private TFirst firstCurrent;
				private TSecond secondCurrent;
				private TThird thirdCurrent;
				private TFourth fourthCurrent;
				private TFifth fifthCurrent;
				private TSixth sixthCurrent;

				[System.Diagnostics.DebuggerHidden]
				public CombinedQueryEnumerator(int state)
				{
					this.state = state;
					this.initialThreadId = Environment.CurrentManagedThreadId;
				}

				/// <summary>
				/// Releases whatever is still open, the enumerators innermost first and then the buffers in
				/// reverse order of acquisition; the enumerator is then finished.
				/// </summary>
				[System.Diagnostics.DebuggerHidden]
				void IDisposable.Dispose()
				{
					this.DisposeEnumerator7();
					this.enumerator7 = null;
					this.DisposeEnumerator6();
					this.enumerator6 = null;
					this.DisposeEnumerator5();
					this.enumerator5 = null;
					this.DisposeEnumerator4();
					this.enumerator4 = null;
					this.DisposeEnumerator3();
					this.enumerator3 = null;
					this.DisposeEnumerator2();
					this.enumerator2 = null;
					this.DisposeEnumerator1();
					this.enumerator1 = null;
					this.DisposeResource6();
					this.resource6 = null;
					this.DisposeResource5();
					this.fifthDisposable = null;
					this.DisposeResource4();
					this.fourthDisposable = null;
					this.DisposeResource3();
					this.resource3 = null;
					this.DisposeResource2();
					this.resource2 = null;
					this.DisposeResource1();
					this.firstDisposable = null;
					// Set last because each helper above overwrites state with its own negative
					// value.
					this.state = -1;
				}

				bool IEnumerator.MoveNext()
				{
					bool finished = false;
					bool result;
					try
					{
						int resumeState = this.state;
						// Selector is read from the owner at every combination, while the
						// sequences are read only during setup.
						CombinedQuery<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult> query = this.owner;
						int level;
						// Setup wraps sequences two to seven, stores their disposables, then opens
						// the first sequence and starts at level 1. If FirstSequence is null, its
						// GetEnumerator call throws, finished stays false, and the finally block
						// disposes the six disposables already stored.
						if (resumeState == 0)
						{
							this.state = ConstantTable.ReadInt32(90728);
							this.secondSource = SequenceCaster.Memoize<TSecond>(query.SecondSequence);
							this.firstDisposable = DisposableCaster.AsDisposable(this.secondSource);
							this.state = ConstantTable.ReadInt32(90732);
							this.thirdSource = SequenceCaster.Memoize<TThird>(query.ThirdSequence);
							this.resource2 = DisposableCaster.AsDisposable(this.thirdSource);
							this.state = ConstantTable.ReadInt32(90736);
							this.fourthSource = SequenceCaster.Memoize<TFourth>(query.FourthSequence);
							this.resource3 = DisposableCaster.AsDisposable(this.fourthSource);
							this.state = ConstantTable.ReadInt32(90740);
							this.fifthSource = SequenceCaster.Memoize<TFifth>(query.FifthSequence);
							this.fourthDisposable = DisposableCaster.AsDisposable(this.fifthSource);
							this.state = ConstantTable.ReadInt32(90744);
							this.sixthSource = SequenceCaster.Memoize<TSixth>(query.SixthSequence);
							this.fifthDisposable = DisposableCaster.AsDisposable(this.sixthSource);
							this.state = ConstantTable.ReadInt32(90748);
							this.seventhSource = SequenceCaster.Memoize<TSeventh>(query.SeventhSequence);
							this.resource6 = DisposableCaster.AsDisposable(this.seventhSource);
							this.state = ConstantTable.ReadInt32(90752);
							this.enumerator1 = query.FirstSequence.GetEnumerator();
							this.state = ConstantTable.ReadInt32(90756);
							level = 1;
						}
						else if (resumeState == ConstantTable.ReadInt32(90720))
						{
							this.state = ConstantTable.ReadInt32(90792);
							level = 7;
						}
						else
						{
							// Any other state returns a table-derived result without touching the
							// enumerators.
							result = ConstantTable.ReadInt32(90724) != 0;
							finished = true;
							return result;
						}

						// level names the enumerator to advance next. Success opens the next
						// wrapped sequence and moves one level deeper. Exhaustion disposes that
						// level's enumerator, clears the element of the level above and moves one
						// level up. Level 0 means the first sequence is done. Example: with
						// sequences of 2 and 3 elements followed by five single-element ones,
						// levels 3 to 7 each run out after one element and control climbs back to
						// level 2 for the next element. That gives 2 × 3 = 6 results in total.
						while (level > 0)
						{
							switch (level)
							{
								case 1:
									if (this.enumerator1.MoveNext())
									{
										this.firstCurrent = this.enumerator1.Current;
										this.enumerator2 = this.secondSource.GetEnumerator();
										this.state = ConstantTable.ReadInt32(90760);
										level = 2;
									}
									else
									{
										// Only the first level running out ends the loop. An empty
										// inner sequence just sends control back up, so the outer
										// sequences are still walked to their end with nothing
										// yielded.
										this.DisposeEnumerator1();
										this.enumerator1 = null;
										level = 0;
									}
									break;
								case 2:
									if (this.enumerator2.MoveNext())
									{
										this.secondCurrent = this.enumerator2.Current;
										this.enumerator3 = this.thirdSource.GetEnumerator();
										this.state = ConstantTable.ReadInt32(90764);
										level = 3;
									}
									else
									{
										this.DisposeEnumerator2();
										this.enumerator2 = null;
										// Clearing the element of the level above drops its
										// reference before that level fetches its next element.
										this.firstCurrent = default(TFirst);
										level = 1;
									}
									break;
								case 3:
									if (this.enumerator3.MoveNext())
									{
										this.thirdCurrent = this.enumerator3.Current;
										this.enumerator4 = this.fourthSource.GetEnumerator();
										this.state = ConstantTable.ReadInt32(90768);
										level = 4;
									}
									else
									{
										this.DisposeEnumerator3();
										this.enumerator3 = null;
										this.secondCurrent = default(TSecond);
										level = 2;
									}
									break;
								case 4:
									if (this.enumerator4.MoveNext())
									{
										this.fourthCurrent = this.enumerator4.Current;
										this.enumerator5 = this.fifthSource.GetEnumerator();
										this.state = ConstantTable.ReadInt32(90772);
										level = 5;
									}
									else
									{
										this.DisposeEnumerator4();
										this.enumerator4 = null;
										this.thirdCurrent = default(TThird);
										level = 3;
									}
									break;
								case 5:
									if (this.enumerator5.MoveNext())
									{
										this.fifthCurrent = this.enumerator5.Current;
										this.enumerator6 = this.sixthSource.GetEnumerator();
										this.state = ConstantTable.ReadInt32(90776);
										level = 6;
									}
									else
									{
										this.DisposeEnumerator5();
										this.enumerator5 = null;
										this.fourthCurrent = default(TFourth);
										level = 4;
									}
									break;
								case 6:
									if (this.enumerator6.MoveNext())
									{
										this.sixthCurrent = this.enumerator6.Current;
										this.enumerator7 = this.seventhSource.GetEnumerator();
										this.state = ConstantTable.ReadInt32(90780);
										level = 7;
									}
									else
									{
										this.DisposeEnumerator6();
										this.enumerator6 = null;
										this.fifthCurrent = default(TFifth);
										level = 5;
									}
									break;
								case 7:
									if (this.enumerator7.MoveNext())
									{
										TSeventh seventhCurrent = this.enumerator7.Current;
										// The selector receives the six stored elements plus this
										// one; if it throws, finished stays false and the finally
										// block disposes everything.
										this.current = query.Selector(this.firstCurrent, this.secondCurrent, this.thirdCurrent, this.fourthCurrent, this.fifthCurrent, this.sixthCurrent, seventhCurrent);
										this.state = ConstantTable.ReadInt32(90784);
										// Returns with all seven enumerators open, so the next
										// resume continues inside the innermost loop.
										result = ConstantTable.ReadInt32(90788) != 0;
										finished = true;
										return result;
									}
									this.DisposeEnumerator7();
									this.enumerator7 = null;
									this.sixthCurrent = default(TSixth);
									level = 6;
									break;
							}
						}

						// Reached only when level 1 runs out: the wrapped sequences are released
						// from sixth to first, and each field is then set to
						// DisposableHolder.Disposable.
						this.DisposeResource6();
						this.resource6 = DisposableHolder.Disposable;
						this.DisposeResource5();
						this.fifthDisposable = DisposableHolder.Disposable;
						this.DisposeResource4();
						this.fourthDisposable = DisposableHolder.Disposable;
						this.DisposeResource3();
						this.resource3 = DisposableHolder.Disposable;
						this.DisposeResource2();
						this.resource2 = DisposableHolder.Disposable;
						this.DisposeResource1();
						this.firstDisposable = DisposableHolder.Disposable;
						result = ConstantTable.ReadInt32(90796) != 0;
						finished = true;
					}
					finally
					{
						// An exception from a source, an enumerator or the selector leaves
						// finished false, so everything open is released before the exception
						// propagates.
						if (!finished)
						{
							((IDisposable)this).Dispose();
						}
					}
					return result;
				}

				/// <summary>
				/// Each helper sets state to its own negative value before disposing and skips a
				/// null field, so calling it for something never opened only changes state.
				/// </summary>
				private void DisposeResource1()
				{
					this.state = -1;
					if (this.firstDisposable != null)
					{
						this.firstDisposable.Dispose();
					}
				}

				private void DisposeResource2()
				{
					this.state = -3;
					if (this.resource2 != null)
					{
						this.resource2.Dispose();
					}
				}

				private void DisposeResource3()
				{
					this.state = -4;
					if (this.resource3 != null)
					{
						this.resource3.Dispose();
					}
				}

				private void DisposeResource4()
				{
					this.state = -5;
					if (this.fourthDisposable != null)
					{
						this.fourthDisposable.Dispose();
					}
				}

				private void DisposeResource5()
				{
					this.state = -6;
					if (this.fifthDisposable != null)
					{
						this.fifthDisposable.Dispose();
					}
				}

				private void DisposeResource6()
				{
					this.state = -7;
					if (this.resource6 != null)
					{
						this.resource6.Dispose();
					}
				}

				private void DisposeEnumerator1()
				{
					this.state = -8;
					if (this.enumerator1 != null)
					{
						this.enumerator1.Dispose();
					}
				}

				private void DisposeEnumerator2()
				{
					this.state = -9;
					if (this.enumerator2 != null)
					{
						this.enumerator2.Dispose();
					}
				}

				private void DisposeEnumerator3()
				{
					this.state = -10;
					if (this.enumerator3 != null)
					{
						this.enumerator3.Dispose();
					}
				}

				private void DisposeEnumerator4()
				{
					this.state = -11;
					if (this.enumerator4 != null)
					{
						this.enumerator4.Dispose();
					}
				}

				private void DisposeEnumerator5()
				{
					this.state = -12;
					if (this.enumerator5 != null)
					{
						this.enumerator5.Dispose();
					}
				}

				private void DisposeEnumerator6()
				{
					this.state = -13;
					if (this.enumerator6 != null)
					{
						this.enumerator6.Dispose();
					}
				}

				private void DisposeEnumerator7()
				{
					this.state = -14;
					if (this.enumerator7 != null)
					{
						this.enumerator7.Dispose();
					}
				}

				/// <summary>
				/// Holds the last selector result; before the first successful MoveNext it is
				/// default(TResult).
				/// </summary>
				TResult IEnumerator<TResult>.Current
				{
					[System.Diagnostics.DebuggerHidden]
					get
					{
						return this.current;
					}
				}

				/// <summary>
				/// Returns the same value as the generic Current, boxed when TResult is a value
				/// type.
				/// </summary>
				object IEnumerator.Current
				{
					[System.Diagnostics.DebuggerHidden]
					get
					{
						return this.current;
					}
				}

				[System.Diagnostics.DebuggerHidden]
				void IEnumerator.Reset()
				{
					// Restarting is not possible; calling GetEnumerator again starts a new
					// enumeration.
					throw new NotSupportedException();
				}

				[System.Diagnostics.DebuggerHidden]
				IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
				{
					CombinedQueryEnumerator iterator;
					// This instance is handed out itself only on its creating thread while state
					// is -2. Otherwise a fresh instance in state 0 shares only the owner, so each
					// enumeration wraps and opens the sequences anew.
					if (this.state == -2 && this.initialThreadId == Environment.CurrentManagedThreadId)
					{
						this.state = 0;
						iterator = this;
					}
					else
					{
						iterator = new CombinedQueryEnumerator(0) { owner = this.owner };
					}
					return iterator;
				}

				[System.Diagnostics.DebuggerHidden]
				IEnumerator IEnumerable.GetEnumerator()
				{
					// Forwards to the generic GetEnumerator, so both interfaces follow the same
					// reuse rule.
					return ((IEnumerable<TResult>)this).GetEnumerator();
				}
			}
		}
	}
}
