// Stand-in for Vuforia's image-target tracking, a service of the device's camera, which is not rebuilt: handlers
// register with the target, and the host changes its status, which every handler receives with the previous one.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia {

	public interface ITrackableEventHandler {
		void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
	}

	public class TrackableBehaviour : MonoBehaviour {
		public enum Status { NOT_FOUND, DETECTED, TRACKED, EXTENDED_TRACKED }

		Status status = Status.NOT_FOUND;
		List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();

		public void RegisterTrackableEventHandler(ITrackableEventHandler handler) {
			handlers.Add(handler);
		}

		/* Called by the host when the camera finds or loses the target */
		public void changeStatus(Status newStatus) {
			Status previousStatus = status;
			status = newStatus;
			foreach (ITrackableEventHandler handler in handlers) {
				handler.OnTrackableStateChanged(previousStatus, newStatus);
			}
		}
	}

	public class ImageTargetBehaviour : TrackableBehaviour { }
}
