/*
 * Builds every combination of one element from each of eight sequences and yields Selector's
 * result for each combination, as a hand-written iterator. EighthSource drives the outer loop.
 * FirstSource through SeventhSource are each opened again for every element of the loop that
 * encloses them, so they are walked in nested order down to SeventhSource, which is innermost. The
 * state field records how far MoveNext has got. Between calls, the open enumerators and the held
 * elements item1 to item7 let the next call go straight back to the innermost loop. Dispose, or an
 * exception inside MoveNext, releases the open enumerators innermost first and then the kept
 * source resources in reverse order of opening.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace alleBex
{
	internal static partial class QueryHelpers
	{
		private sealed partial class ChainedSelector<T1, T2, T3, T4, T5, T6, T7, T8, TResult>
		{
			/// <summary>
			/// Inputs read by the enumerator through owner; EighthSource feeds the outermost loop,
			/// and SeventhSource feeds the innermost.
			/// </summary>
			public IEnumerable<T1> EighthSource;
			public IEnumerable<T2> FirstSource;
			public IEnumerable<T3> SecondSource;
			public IEnumerable<T4> ThirdSource;
			public IEnumerable<T5> FourthSource;
			public IEnumerable<T6> FifthSource;
			public IEnumerable<T7> SixthSource;
			public IEnumerable<T8> SeventhSource;
			/// <summary>
			/// Called once per combination, with the outer element first and the innermost element
			/// last.
			/// </summary>
			public Func<T1, T2, T3, T4, T5, T6, T7, T8, TResult> Selector;

			private sealed partial class ChainedEnumerator : IEnumerable<TResult>, IEnumerable, IEnumerator<TResult>, IDisposable, IEnumerator
			{
				/// <summary>
				/// Zero means not started, so the next MoveNext sets everything up. The value read
				/// from ConstantTable at 91040 means paused after a yield. ReleaseSlot methods and
				/// Dispose write negative values.
				/// </summary>
				private int state;
				private TResult current;
				/// <summary>
				/// Lets GetEnumerator hand out this same instance only on the thread that created
				/// it.
				/// </summary>
				private int initialThreadId;
				/// <summary>
				/// Supplies the sources and Selector; GetEnumerator passes the same owner to any
				/// fresh instance it makes.
				/// </summary>
				public ChainedSelector<T1, T2, T3, T4, T5, T6, T7, T8, TResult> owner;
				/// <summary>
				/// Each source is passed through SequenceCaster.AsSequence once, during setup, and
				/// then a new enumerator is taken from it for every element of the enclosing loop.
				/// </summary>
				private IEnumerable<T2> firstSource;
				private IEnumerable<T3> secondSource;
				private IEnumerable<T4> thirdSource;
				private IEnumerable<T5> fourthSource;
				private IEnumerable<T6> fifthSource;
				private IEnumerable<T7> sixthSource;
				private IEnumerable<T8> seventhSource;
				/// <summary>
				/// Whatever DisposableCaster.AsDisposable returns for each source is kept here so
				/// ReleaseSlot1 to ReleaseSlot7 can dispose it when enumeration ends or is
				/// abandoned.
				/// </summary>
				private IDisposable resource1;
				private IDisposable resource2;
				private IDisposable resource3;
				private IDisposable resource4;
				private IDisposable resource5;
				private IDisposable resource6;
				private IDisposable resource7;
				/// <summary>
				/// enumerator1 walks EighthSource once; enumerator2 to enumerator8 are replaced
				/// each time their enclosing loop takes a new element.
				/// </summary>
				private IEnumerator<T1> enumerator1;
				private IEnumerator<T2> enumerator2;
				private IEnumerator<T3> enumerator3;
				private IEnumerator<T4> enumerator4;
				private IEnumerator<T5> enumerator5;
				private IEnumerator<T6> enumerator6;
				private IEnumerator<T7> enumerator7;
				private IEnumerator<T8> enumerator8;
				/// <summary>
				/// Current element of each outer level, kept across calls; the innermost element
				/// goes straight to Selector and needs no field.
				/// </summary>
				private T1 item1;
				private T2 item2;
				private T3 item3;
				private T4 item4;
				private T5 item5;
				private T6 item6;
				private T7 item7;

				/// <summary>
				/// The caller picks the starting state; GetEnumerator only reuses an instance whose
				/// state is -2.
				/// </summary>
				[System.Diagnostics.DebuggerHidden]
				public ChainedEnumerator(int state)
				{
					this.state = state;
					initialThreadId = Environment.CurrentManagedThreadId;
				}

				/// <summary>
				/// Releases whatever is still open, the enumerators innermost first and then the wrapped sources
				/// in reverse order of opening; the enumerator is then finished.
				/// </summary>
				[System.Diagnostics.DebuggerHidden]
				void IDisposable.Dispose()
				{
					// Each ReleaseSlot checks for null, so only what is still assigned is
					// disposed; clearing the field afterwards keeps a second Dispose from
					// disposing it again.
					ReleaseSlot15();
					enumerator8 = null;
					ReleaseSlot14();
					enumerator7 = null;
					ReleaseSlot13();
					enumerator6 = null;
					ReleaseSlot12();
					enumerator5 = null;
					ReleaseSlot11();
					enumerator4 = null;
					ReleaseSlot10();
					enumerator3 = null;
					ReleaseSlot9();
					enumerator2 = null;
					ReleaseSlot8();
					enumerator1 = null;
					ReleaseSlot7();
					resource7 = null;
					ReleaseSlot6();
					resource6 = null;
					ReleaseSlot5();
					resource5 = null;
					ReleaseSlot4();
					resource4 = null;
					ReleaseSlot3();
					resource3 = null;
					ReleaseSlot2();
					resource2 = null;
					ReleaseSlot1();
					resource1 = null;
					state = -1;
				}

				bool IEnumerator.MoveNext()
				{
					// Stays false if an exception escapes, so the finally block disposes
					// everything that is open.
					bool completed = false;
					bool result;
					try
					{
						int currentState = state;
						ChainedSelector<T1, T2, T3, T4, T5, T6, T7, T8, TResult> query = owner;
						bool resuming = false;

						if (currentState != 0)
						{
							// Any nonzero state other than the paused one ends the call at once
							// with the value from the table; this is the path after completion or
							// Dispose.
							if (currentState != ConstantTable.ReadInt32(91040))
							{
								result = ConstantTable.ReadInt32(91044) != 0;
								completed = true;
								return result;
							}
							resuming = true;
						}
						else
						{
							// Each source is converted and its resource kept before the next one.
							// Because state is written first, a failure partway through leaves a
							// state that names how far setup got.
							state = ConstantTable.ReadInt32(91048);
							firstSource = SequenceCaster.AsSequence<T2>(query.FirstSource);
							resource1 = DisposableCaster.AsDisposable(firstSource);

							state = ConstantTable.ReadInt32(91052);
							secondSource = SequenceCaster.AsSequence<T3>(query.SecondSource);
							resource2 = DisposableCaster.AsDisposable(secondSource);

							state = ConstantTable.ReadInt32(91056);
							thirdSource = SequenceCaster.AsSequence<T4>(query.ThirdSource);
							resource3 = DisposableCaster.AsDisposable(thirdSource);

							state = ConstantTable.ReadInt32(91060);
							fourthSource = SequenceCaster.AsSequence<T5>(query.FourthSource);
							resource4 = DisposableCaster.AsDisposable(fourthSource);

							state = ConstantTable.ReadInt32(91064);
							fifthSource = SequenceCaster.AsSequence<T6>(query.FifthSource);
							resource5 = DisposableCaster.AsDisposable(fifthSource);

							state = ConstantTable.ReadInt32(91068);
							sixthSource = SequenceCaster.AsSequence<T7>(query.SixthSource);
							resource6 = DisposableCaster.AsDisposable(sixthSource);

							state = ConstantTable.ReadInt32(91072);
							seventhSource = SequenceCaster.AsSequence<T8>(query.SeventhSource);
							resource7 = DisposableCaster.AsDisposable(seventhSource);

							state = ConstantTable.ReadInt32(91076);
							// EighthSource is enumerated directly, without the SequenceCaster step
							// the other sources get.
							enumerator1 = query.EighthSource.GetEnumerator();
							state = ConstantTable.ReadInt32(91080);
						}

						// When resuming is true, every loop condition short-circuits past its
						// MoveNext and every setup block is skipped. This drops control straight
						// into the innermost loop with the saved items and the open enumerators.
						while (resuming || InstanceHolder0193.MoveNext(enumerator1))
						{
							if (!resuming)
							{
								item1 = enumerator1.Current;
								enumerator2 = firstSource.GetEnumerator();
								state = ConstantTable.ReadInt32(91084);
							}

							while (resuming || InstanceHolder0193.MoveNext(enumerator2))
							{
								if (!resuming)
								{
									item2 = enumerator2.Current;
									enumerator3 = secondSource.GetEnumerator();
									state = ConstantTable.ReadInt32(91088);
								}

								while (resuming || InstanceHolder0193.MoveNext(enumerator3))
								{
									if (!resuming)
									{
										item3 = enumerator3.Current;
										enumerator4 = thirdSource.GetEnumerator();
										state = ConstantTable.ReadInt32(91092);
									}

									while (resuming || InstanceHolder0193.MoveNext(enumerator4))
									{
										if (!resuming)
										{
											item4 = enumerator4.Current;
											enumerator5 = fourthSource.GetEnumerator();
											state = ConstantTable.ReadInt32(91096);
										}

										while (resuming || InstanceHolder0193.MoveNext(enumerator5))
										{
											if (!resuming)
											{
												item5 = enumerator5.Current;
												enumerator6 = fifthSource.GetEnumerator();
												state = ConstantTable.ReadInt32(91100);
											}

											while (resuming || InstanceHolder0193.MoveNext(enumerator6))
											{
												if (!resuming)
												{
													item6 = enumerator6.Current;
													enumerator7 = sixthSource.GetEnumerator();
													state = ConstantTable.ReadInt32(91104);
												}

												while (resuming || InstanceHolder0193.MoveNext(enumerator7))
												{
													if (!resuming)
													{
														item7 = enumerator7.Current;
														enumerator8 = seventhSource.GetEnumerator();
														state = ConstantTable.ReadInt32(91108);
													}
													else
													{
														// This is the resume point: resuming is turned off
														// here, so from now on the outer loops advance
														// normally.
														state = ConstantTable.ReadInt32(91120);
														resuming = false;
													}

													// Suppose InstanceHolder0193.MoveNext reports each
													// enumerator's advance. Then two outer elements and
													// three in each other source give 2×3^6 = 1458
													// results, and an empty source at any level gives
													// none.
													if (InstanceHolder0193.MoveNext(enumerator8))
													{
														T8 id = enumerator8.Current;
														current = query.Selector(item1, item2, item3, item4, item5, item6, item7, id);
														// Records the paused state before returning, so the
														// next call goes to the resume branch.
														state = ConstantTable.ReadInt32(91112);
														result = ConstantTable.ReadInt32(91116) != 0;
														completed = true;
														return result;
													}

													// The innermost enumerator has run out, so it is
													// disposed and item7 is cleared. The next element of
													// enumerator7 then opens a fresh enumerator8 over
													// seventhSource.
													ReleaseSlot15();
													enumerator8 = null;
													item7 = default(T7);
												}

												ReleaseSlot14();
												enumerator7 = null;
												item6 = default(T6);
											}

											ReleaseSlot13();
											enumerator6 = null;
											item5 = default(T5);
										}

										ReleaseSlot12();
										enumerator5 = null;
										item4 = default(T4);
									}

									ReleaseSlot11();
									enumerator4 = null;
									item3 = default(T3);
								}

								ReleaseSlot10();
								enumerator3 = null;
								item2 = default(T2);
							}

							ReleaseSlot9();
							enumerator2 = null;
							item1 = default(T1);
						}

						// The outer loop is exhausted: enumerator1 is released, then the kept
						// resources in reverse order of opening.
						ReleaseSlot8();
						enumerator1 = null;
						ReleaseSlot7();
						// Each slot then holds DisposableHolder.Disposable in place of the
						// resource just released, so a later Dispose does not reach those
						// resources again.
						resource7 = DisposableHolder.Disposable;
						ReleaseSlot6();
						resource6 = DisposableHolder.Disposable;
						ReleaseSlot5();
						resource5 = DisposableHolder.Disposable;
						ReleaseSlot4();
						resource4 = DisposableHolder.Disposable;
						ReleaseSlot3();
						resource3 = DisposableHolder.Disposable;
						ReleaseSlot2();
						resource2 = DisposableHolder.Disposable;
						ReleaseSlot1();
						resource1 = DisposableHolder.Disposable;
						result = ConstantTable.ReadInt32(91124) != 0;
						completed = true;
					}
					finally
					{
						// Only reached without completing when an exception is in flight; Dispose
						// releases every level that is still open before the exception propagates.
						if (!completed)
						{
							((IDisposable)this).Dispose();
						}
					}
					return result;
				}

				/// <summary>
				/// Writes state before disposing, so the enumerator is already marked as ended if
				/// Dispose throws. ReleaseSlot2 to ReleaseSlot7 follow the same pattern with states
				/// -3 to -8.
				/// </summary>
				private void ReleaseSlot1()
				{
					state = -1;
					if (resource1 != null)
					{
						resource1.Dispose();
					}
				}

				private void ReleaseSlot2()
				{
					state = -3;
					if (resource2 != null)
					{
						resource2.Dispose();
					}
				}

				private void ReleaseSlot3()
				{
					state = -4;
					if (resource3 != null)
					{
						resource3.Dispose();
					}
				}

				private void ReleaseSlot4()
				{
					state = -5;
					if (resource4 != null)
					{
						resource4.Dispose();
					}
				}

				private void ReleaseSlot5()
				{
					state = -6;
					if (resource5 != null)
					{
						resource5.Dispose();
					}
				}

				private void ReleaseSlot6()
				{
					state = -7;
					if (resource6 != null)
					{
						resource6.Dispose();
					}
				}

				private void ReleaseSlot7()
				{
					state = -8;
					if (resource7 != null)
					{
						resource7.Dispose();
					}
				}

				/// <summary>
				/// ReleaseSlot8 to ReleaseSlot15 handle enumerator1 to enumerator8 in the same way,
				/// with states -9 to -16.
				/// </summary>
				private void ReleaseSlot8()
				{
					state = -9;
					if (enumerator1 != null)
					{
						enumerator1.Dispose();
					}
				}

				private void ReleaseSlot9()
				{
					state = -10;
					if (enumerator2 != null)
					{
						enumerator2.Dispose();
					}
				}

				private void ReleaseSlot10()
				{
					state = -11;
					if (enumerator3 != null)
					{
						enumerator3.Dispose();
					}
				}

				private void ReleaseSlot11()
				{
					state = -12;
					if (enumerator4 != null)
					{
						enumerator4.Dispose();
					}
				}

				private void ReleaseSlot12()
				{
					state = -13;
					if (enumerator5 != null)
					{
						enumerator5.Dispose();
					}
				}

				private void ReleaseSlot13()
				{
					state = -14;
					if (enumerator6 != null)
					{
						enumerator6.Dispose();
					}
				}

				private void ReleaseSlot14()
				{
					state = -15;
					if (enumerator7 != null)
					{
						enumerator7.Dispose();
					}
				}

				private void ReleaseSlot15()
				{
					state = -16;
					if (enumerator8 != null)
					{
						enumerator8.Dispose();
					}
				}

				/// <summary>
				/// Holds the last value produced by Selector; it is the default value before the
				/// first result.
				/// </summary>
				TResult IEnumerator<TResult>.Current
				{
					[System.Diagnostics.DebuggerHidden]
					get
					{
						return current;
					}
				}

				/// <summary>
				/// A value-type TResult is boxed here.
				/// </summary>
				object IEnumerator.Current
				{
					[System.Diagnostics.DebuggerHidden]
					get
					{
						return current;
					}
				}

				[System.Diagnostics.DebuggerHidden]
				void IEnumerator.Reset()
				{
					// Re-enumerating needs a new call to GetEnumerator, which starts again from
					// state 0.
					throw new NotSupportedException();
				}

				[System.Diagnostics.DebuggerHidden]
				IEnumerator<TResult> IEnumerable<TResult>.GetEnumerator()
				{
					ChainedEnumerator iterator;
					// The first request on the creating thread reuses this object; any other
					// request gets an independent instance, so concurrent or repeated enumerations
					// do not share loop state.
					if (state == -2 && initialThreadId == Environment.CurrentManagedThreadId)
					{
						state = 0;
						iterator = this;
					}
					else
					{
						// A fresh instance starts at state 0 and shares only owner, so it re-reads
						// the sources and Selector from the same ChainedSelector.
						iterator = new ChainedEnumerator(0) { owner = owner };
					}
					return iterator;
				}

				/// <summary>
				/// Delegates to the generic version, so both follow the same reuse rule.
				/// </summary>
				[System.Diagnostics.DebuggerHidden]
				IEnumerator IEnumerable.GetEnumerator()
				{
					return ((IEnumerable<TResult>)this).GetEnumerator();
				}
			}
		}
	}
}
