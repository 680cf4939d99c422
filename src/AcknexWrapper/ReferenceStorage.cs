using System;
using System.Collections.Generic;
using System.Linq;

namespace AcknexWrapper
{
    /// <summary>
    /// Maps objects to small non-negative int keys; a freed key is handed out again before the
    /// counter grows.
    /// </summary>
    public static class ReferenceStorage
    {
		/** 
		 * For privacy reasons, acknex-values are not stored in complex objects. As the value of an acknex-literal &&literal[value-property] 
		 * should be read and writeable by c#, we must be able to create these acknex-values. As we interlink acknex-names with yed-names, 
		 * we must be able to create references, that can be represented as acknex-values with a integer value. Creating, deleting and looking 
		 * up these references, integers and stuff is managed by this class.
		 */

		private static int endOfUsedIntegersForKeys = 0;
		/// <summary>
		/// Holds released keys that are below endOfUsedIntegersForKeys; keys at the top end are
		/// trimmed by moving the counter down.
		/// </summary>
		private static LinkedList<int> freeIntegersForKeys = new LinkedList<int>();

		private static readonly Dictionary<int, Object> references = new Dictionary<int, Object>();

		/** Use this method to extract the objects out of the virtual scripting objects.
		 * 
		 * requires: key is a valid key, a key made by calling getVarIntForObject
		 * ensures: object reference of key or null
		 */

		public static Object getReferenceForKey(int key)
		{
			Object result = null;
			// An unknown key, including one already deleted, gives null rather than throwing.
			if (references.TryGetValue(key, out result)){
				return result;
			}
			return null;
		}

		/** Delete the object reference of a key so it will be purged by the garbage collector of .NET, if no reference points directly or indirectly to this object.
		 * 
		 * requires: key is a valid key, a key made by calling getVarIntForObject
		 * ensures: object and key removed from the system, returning true, false if something went wrong
		 */

		public static bool deleteReferenceForKey(int key)
		{
			// The key is only recycled if it was actually mapped, so deleting twice returns false
			// the second time.
			if (references.Remove(key)) {
				//mark key as free
				freeIntegersForKeys.AddLast(key);

				//remove all freed integers at the end of the list
				while (freeIntegersForKeys.Contains(endOfUsedIntegersForKeys - 1)){
					freeIntegersForKeys.Remove(endOfUsedIntegersForKeys - 1);
					endOfUsedIntegersForKeys--;
				}

				return true;
			}
			else {
				return false;
			}
		}

		/** Getting an integer value, that can be transformed into an acknex value and creates a direct reference to the object passed as parameter.
		 * 
		 * requires: referenceObject != null
		 * ensures: referenceObject can now be accessed over the returning integers, no null returned
		 */

		public static int createKeyForReference(Object referenceObject)
		{
			int result = 0;

			if (referenceObject == null) {
				throw new Exception("referenceObject mustn't be null!");
			}

			// Compares by reference, so one object always keeps one key; this is a linear scan
			// over all entries.
			foreach (KeyValuePair<int, Object> kv in references) {
				if (kv.Value == referenceObject) {
					return kv.Key;
				}
			}

			// The oldest free key is reused first, so a deleted key can soon refer to a different
			// object.
			if (freeIntegersForKeys.Count > 0){
				result = freeIntegersForKeys.First.Value;
				freeIntegersForKeys.RemoveFirst();
			}
			else {
				result = endOfUsedIntegersForKeys;
				endOfUsedIntegersForKeys += 1;
			}

			references.Add(result, referenceObject);

			return result;
		}
	}
}
