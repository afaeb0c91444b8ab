/*
 * Yields the value of each named node reached while scanning every source item, once for each
 * configured key that the name matcher accepts, so repeated keys give repeated results.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace alleBex
{
	internal class KeyedFilterOperator : ListEntry
	{
		private List<string> keys;

		public KeyedFilterOperator(List<string> keys)
		{
			this.keys = keys;
		}

		public override IEnumerable<ParameterValue> SelectByKeys(ParameterValue context, IEnumerable<ParameterValue> source, JsonSelectSettings options)
		{
			foreach (ParameterValue item in source)
			{
				ParameterValue node = item;
				while (true)
				{
					ElementFilterRule rule = ElementFilterRuleCaster.AsElementFilterRule(node);
					// Each step derives the next node from the current one, starting at the item
					// itself; null ends this item's scan.
					node = ListEntry.GetNextScanValue(item, rule, node);
					if (node == null)
					{
						break;
					}
					DocumentTask task = DocumentTaskCaster.AsDocumentTask(node);
					// Nodes that are not document tasks are skipped, but the scan still advances
					// from them.
					if (task == null)
					{
						continue;
					}
					foreach (string key in keys)
					{
						if (NameMatcher.ec8891c8d34aaa140386e906e3845576110(task.Name, key))
						{
							yield return task.Value;
						}
					}
				}
			}
		}
	}
}
