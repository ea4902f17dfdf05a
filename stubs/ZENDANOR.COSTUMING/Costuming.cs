// Stand-in for the character system (ZENDANOR.COSTUMING): attachment points on bones, loaded props and the
// layouts that place them. A small working replacement, written from its callers.
using System.Collections.Generic;
using UnityEngine;

namespace ZENDANOR.COSTUMING
{
	// where a point sits on its bone and where its props sit on the point
	public abstract class APLayout : MonoBehaviour
	{
		public abstract int OnNeedMaximumVisibleItems(CIattachmentPoint ap);
		public abstract Vector3 OnPositionForAttachmentPoint(CIattachmentPoint ap);
		public abstract Vector3 OnRotationForAttachmentPoint(CIattachmentPoint ap);
		public abstract Vector3 OnPositionForItemByIndex(GameObject item, int index);
		public abstract Vector3 OnRotationForItemByIndex(GameObject item, int index);
	}

	public class SinglePropDefaultLayout : APLayout
	{
		public override int OnNeedMaximumVisibleItems(CIattachmentPoint ap) { return 1; }
		public override Vector3 OnPositionForAttachmentPoint(CIattachmentPoint ap) { return Vector3.zero; }
		public override Vector3 OnRotationForAttachmentPoint(CIattachmentPoint ap) { return Vector3.zero; }
		public override Vector3 OnPositionForItemByIndex(GameObject item, int index) { return Vector3.zero; }
		public override Vector3 OnRotationForItemByIndex(GameObject item, int index) { return Vector3.zero; }
	}

	// a prop loaded on the character
	public class CIprop : MonoBehaviour
	{
		public string ID = string.Empty;
	}

	public class CIattachmentPoint : MonoBehaviour
	{
		public string attachmentPointName = string.Empty;
		public APLayout layout;
		public Transform character;

		public void setLayoutObject(APLayout layoutObject)
		{
			layout = layoutObject;
		}

		public CIprop GetPropByName(string propName)
		{
			foreach (CIprop prop in Props())
			{
				if (prop.name == propName) return prop;
			}
			return null;
		}

		internal List<CIprop> Props()
		{
			List<CIprop> props = new List<CIprop>();
			foreach (CIprop prop in GetComponentsInChildren<CIprop>())
			{
				if (prop.transform.parent == transform) props.Add(prop);
			}
			return props;
		}

		internal void AddProp(CIprop prop)
		{
			prop.transform.parent = transform;
			Place();
		}

		// the prop goes back under the character; reset puts it back at the character's origin
		public void RemoveProp(CIprop prop, bool reset)
		{
			if (prop == null || prop.transform.parent != transform) return;
			prop.transform.parent = character;
			if (reset)
			{
				prop.transform.localPosition = Vector3.zero;
				prop.transform.localRotation = Quaternion.identity;
			}
			Place();
		}

		// places the point on its bone and its props on the point, by the layout
		internal void Place()
		{
			if (!layout) return;
			transform.localPosition = layout.OnPositionForAttachmentPoint(this);
			transform.localRotation = Quaternion.Euler(layout.OnRotationForAttachmentPoint(this));
			List<CIprop> props = Props();
			for (int i = 0; i < props.Count; i++)
			{
				props[i].transform.localPosition = layout.OnPositionForItemByIndex(props[i].gameObject, i);
				props[i].transform.localRotation = Quaternion.Euler(layout.OnRotationForItemByIndex(props[i].gameObject, i));
			}
		}
	}

	public class M3DCharacterManager : MonoBehaviour
	{
		public CIattachmentPoint[] GetAllAttachmentPoints()
		{
			return GetComponentsInChildren<CIattachmentPoint>();
		}

		// a child of the bone of that name, with a SinglePropDefaultLayout unless given a layout
		public CIattachmentPoint CreateAttachmentPointOnBone(string boneName, APLayout layout)
		{
			Transform bone = FindBone(transform, boneName);
			if (bone == null) return null;
			GameObject go = new GameObject(boneName + " AP");
			go.transform.parent = bone;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			CIattachmentPoint ap = go.AddComponent<CIattachmentPoint>();
			ap.attachmentPointName = go.name;
			ap.character = transform;
			ap.setLayoutObject(layout != null ? layout : go.AddComponent<SinglePropDefaultLayout>());
			return ap;
		}

		static Transform FindBone(Transform t, string boneName)
		{
			foreach (Transform child in t.GetComponentsInChildren<Transform>())
			{
				if (child.name == boneName) return child;
			}
			return null;
		}

		public CIprop GetLoadedPropByName(string propName)
		{
			foreach (CIprop prop in GetComponentsInChildren<CIprop>())
			{
				if (prop.name == propName) return prop;
			}
			return null;
		}

		CIattachmentPoint GetAttachmentPoint(string pointName)
		{
			foreach (CIattachmentPoint ap in GetAllAttachmentPoints())
			{
				if (ap.attachmentPointName == pointName) return ap;
			}
			return null;
		}

		public void AttachPropToAttachmentPoint(string propId, string pointName)
		{
			CIattachmentPoint ap = GetAttachmentPoint(pointName);
			if (ap == null) return;
			foreach (CIprop prop in GetComponentsInChildren<CIprop>())
			{
				if (prop.ID == propId) ap.AddProp(prop);
			}
		}

		// its props go back under the character, then the point is gone
		public void DeleteAttachmentPoint(string pointName)
		{
			CIattachmentPoint ap = GetAttachmentPoint(pointName);
			if (ap == null) return;
			foreach (CIprop prop in ap.Props()) ap.RemoveProp(prop, true);
			DestroyImmediate(ap.gameObject);
		}
	}
}
