// Stand-in for Vuforia's image-target tracking: the tracker is not rebuilt; the host says what the
// camera sees of each card, and the registered handlers are told when that changes.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Vuforia
{
    public interface ITrackableEventHandler
    {
        void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
    }

    public class TrackableBehaviour : MonoBehaviour
    {
        public enum Status
        {
            NOT_FOUND,
            DETECTED,
            TRACKED,
            EXTENDED_TRACKED
        }

        readonly List<ITrackableEventHandler> handlers = new List<ITrackableEventHandler>();
        // None until the tracker's first report, which is always a change, as when the tracker starts.
        Status? current;

        public string TrackableName { get; set; }

        public void RegisterTrackableEventHandler(ITrackableEventHandler handler) => handlers.Add(handler);

        // Host side: what the camera now sees of this card.
        public void SetStatus(Status status)
        {
            if (current == status) return;
            Status previous = current ?? Status.NOT_FOUND;
            current = status;
            foreach (ITrackableEventHandler handler in handlers.ToList()) handler.OnTrackableStateChanged(previous, status);
        }
    }
}
