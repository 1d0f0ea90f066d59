// Stand-in for the Spine runtime (Spine 3.5+): slots and attachments kept by name, an AnimationState that plays 1-second animations.
using System;
using System.Collections.Generic;

namespace Spine
{
	public class Attachment
	{
		public string Name { get; private set; }
		public Attachment(string name) { Name = name; }
		public override string ToString() { return Name; }
	}

	public class Slot
	{
		public string Name { get; private set; }
		public Attachment Attachment { get; set; }
		public Slot(string name) { Name = name; }
	}

	public class Skeleton
	{
		public readonly Dictionary<string, Slot> Slots = new Dictionary<string, Slot>();

		public Slot FindSlot(string slotName)
		{
			if (slotName == null) throw new ArgumentNullException("slotName");
			// Creates a slot for any unknown name; Spine's FindSlot returns null instead.
			if (!Slots.TryGetValue(slotName, out Slot tSlot)) Slots[slotName] = tSlot = new Slot(slotName);
			return tSlot;
		}

		public void SetAttachment(string slotName, string attachmentName)
		{
			// Any attachment name is accepted and made on the spot; Spine throws when the slot or
			// attachment is not found.
			FindSlot(slotName).Attachment = attachmentName == null ? null : new Attachment(attachmentName);
		}
	}

	public class Animation
	{
		public string Name { get; private set; }
		public float Duration { get; private set; }
		public Animation(string name, float duration) { Name = name; Duration = duration; }
	}

	public class TrackEntry
	{
		public int TrackIndex { get; internal set; }
		public Animation Animation { get; internal set; }
		public bool Loop { get; set; }
		public float TrackTime { get; set; }
	}

	public delegate void TrackEntryDelegate(TrackEntry trackEntry);

	public class AnimationState
	{
		public const float Duration = 1f;
		readonly Dictionary<int, TrackEntry> m_Tracks = new Dictionary<int, TrackEntry>();
		public float TimeScale { get; set; } = 1f;
		public event TrackEntryDelegate Complete;

		/// <summary>
		/// Any name plays and lasts the fixed one-second Duration; Spine throws for an animation
		/// the skeleton data lacks and uses the animation's real length.
		/// </summary>
		public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
		{
			var tEntry = new TrackEntry { TrackIndex = trackIndex, Animation = new Animation(animationName, Duration), Loop = loop };
			m_Tracks[trackIndex] = tEntry;
			return tEntry;
		}

		public TrackEntry GetCurrent(int trackIndex)
		{
			m_Tracks.TryGetValue(trackIndex, out TrackEntry tEntry);
			return tEntry;
		}

		public void Update(float delta)
		{
			delta *= TimeScale;
			foreach (var tEntry in new List<TrackEntry>(m_Tracks.Values))
			{
				float tEnd = tEntry.Animation.Duration;
				float tOld = tEntry.TrackTime;
				tEntry.TrackTime += delta;
				bool tDone = tEntry.Loop ? tEnd > 0 && (int)(tEntry.TrackTime / tEnd) > (int)(tOld / tEnd) : tOld < tEnd && tEntry.TrackTime >= tEnd;
				if (tDone && Complete != null) Complete(tEntry);
			}
		}
	}
}

namespace Spine.Unity
{
	public class SkeletonRenderer : UnityEngine.MonoBehaviour
	{
		public Skeleton skeleton = new Skeleton();

		protected virtual void Awake() { skeleton = new Skeleton(); }
	}

	public class SkeletonAnimation : SkeletonRenderer
	{
		public AnimationState state = new AnimationState();

		protected override void Awake() { base.Awake(); state = new AnimationState(); }

		void Update() { state.Update(UnityEngine.Time.deltaTime); }
	}

	public abstract class SpineAttributeBase : Attribute
	{
		public string dataField = "";
		public string startsWith = "";
		public bool includeNone = true;
	}

	public class SpineSlot : SpineAttributeBase
	{
		public bool containsBoundingBoxes;

		public SpineSlot(string startsWith = "", string dataField = "", bool containsBoundingBoxes = false, bool includeNone = true)
		{
			this.startsWith = startsWith;
			this.dataField = dataField;
			this.containsBoundingBoxes = containsBoundingBoxes;
			this.includeNone = includeNone;
		}
	}

	public class SpineAttachment : SpineAttributeBase
	{
		public bool returnAttachmentPath, currentSkinOnly, placeholdersOnly;
		public string skinField = "", slotField = "";

		public SpineAttachment(bool currentSkinOnly = true, bool returnAttachmentPath = false, bool placeholdersOnly = false, string slotField = "", string dataField = "", string skinField = "", bool includeNone = true)
		{
			this.currentSkinOnly = currentSkinOnly;
			this.returnAttachmentPath = returnAttachmentPath;
			this.placeholdersOnly = placeholdersOnly;
			this.slotField = slotField;
			this.dataField = dataField;
			this.skinField = skinField;
			this.includeNone = includeNone;
		}
	}
}
