using System.Collections.Generic;

namespace alleBex
{
	/// <summary>
	/// Results are produced lazily.
	/// </summary>
	internal class KeyedFilterOperator : ListEntry
	{
		private List<string> keys;

		public KeyedFilterOperator(List<string> keys)
		{
			this.keys = keys;
		}

		public override IEnumerable<ParameterValue> SelectByKeys(ParameterValue context, IEnumerable<ParameterValue> source, ec0fcec9b6aa1f8348bd7eed625c46e2aa0 options)
		{
			foreach (ParameterValue item in source)
			{
				ParameterValue node = item;
				while (true)
				{
					ElementFilterRule rule = ElementFilterRuleCaster.AsElementFilterRule(node);
					// Advances along the chain from the current node; a null result is the only
					// exit from the inner loop, so the walk relies on this call eventually
					// returning null.
					node = ListEntry.ecface608542ce9da258f5ab4366cdd0ba0(item, rule, node);
					if (node == null)
					{
						break;
					}
					DocumentTask task = DocumentTaskCaster.AsDocumentTask(node);
					if (task == null)
					{
						continue;
					}
					foreach (string key in keys)
					{
						// A task matching several keys is yielded once per matching key, so
						// duplicates are possible.
						if (NameMatcher.ec8891c8d34aaa140386e906e3845576110(task.ecf45b384e6dbbac36a747c701b190cefe0, key))
						{
							yield return task.ec8e97920b6f4f17794da4c335b7781ccf0;
						}
					}
				}
			}
		}
	}
}
