/*
 * Process-wide registry, guarded by one lock, that keeps the last status flags per object Guid so
 * that a newly registered reference can pick them up once: Register marks the reference as
 * first-time, GetInitialFlags consumes that mark and returns the stored flags, StoreFlags
 * overwrites the Guid's flags, and UnRegister drops them once no other reference maps to that
 * Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VideoOS.Platform.Live
{
	internal class StatusFlagManager
	{
		private static readonly Dictionary<object, Guid> _firstTimeReferences = new Dictionary<object, Guid>();
		private static readonly Dictionary<object, Guid> _referenceToObjects = new Dictionary<object, Guid>();
		private static readonly Dictionary<Guid, StatusFlags> _statusFlags = new Dictionary<Guid, StatusFlags>();
		private static readonly object _syncObject = new object();

		internal static void Register(object referenceObject, Guid objectId)
		{
			lock (_syncObject)
			{
				_firstTimeReferences[referenceObject] = objectId;
				_referenceToObjects[referenceObject] = objectId;
			}
		}

		internal static void UnRegister(object referenceObject)
		{
			lock (_syncObject)
			{
				if (_firstTimeReferences.ContainsKey(referenceObject))
					_firstTimeReferences.Remove(referenceObject);

				if (_referenceToObjects.ContainsKey(referenceObject))
				{
					Guid objectId = _referenceToObjects[referenceObject];
					_referenceToObjects.Remove(referenceObject);
					// Another reference still shares this Guid, so its stored flags are kept for
					// it.
					if (_referenceToObjects.Values.Any(objectIdInUse => objectId == objectIdInUse))
						return;

					if (_statusFlags.ContainsKey(objectId))
						_statusFlags.Remove(objectId);
				}
			}
		}

		internal static void StoreFlags(object referenceObject, Guid objectId, StatusFlags newStatusFlags)
		{
			lock (_syncObject)
			{
				_statusFlags[objectId] = newStatusFlags;
			}
		}

		internal static StatusFlags GetInitialFlags(object referenceObject, Guid objectId)
		{
			lock (_syncObject)
			{
				// Later calls for the same reference return None until it is registered again.
				if (_firstTimeReferences.ContainsKey(referenceObject))
				{
					_firstTimeReferences.Remove(referenceObject);
					if (_statusFlags.ContainsKey(objectId))
						return _statusFlags[objectId];
				}
			}

			return StatusFlags.None;
		}
	}
}
