using UnityEngine;

using ZENDANOR.COSTUMING;
using ZENDANOR.SCIFI.MALE.CONSTANTS;

namespace ZENDANOR.SCIFI.MALE
{
	#region Testing Class for RSS

	//this class mangages adding and removing the RSSHelmut
	[ExecuteInEditMode]
	public class M3DRSSHelmetAssistant:MonoBehaviour
	{

		//conveniece accessor for the CharacterManager, rather than calling: GetComponentInChildren<M3DCharacterManager>()
		private M3DCharacterManager _cm;



		public M3DRSSHelmetLayout helmut;
		public CIattachmentPoint thap;
		public bool added;
		public HelmetPosition hPos;
		private string boneName;
		public CIprop helmutProp;


		public M3DCharacterManager cm
		{
			get{ 
				if(_cm==null)
				{
					_cm=gameObject.GetComponentInChildren<M3DCharacterManager>();
				}
				return _cm;
			}
		}
	
		void Start ()
		{
		
		}
		
		void Update ()
		{
			// The bone name is recomputed every frame but only read when the attachment point is
			// created, so changing hPos alone does not move an existing helmet.
			switch(hPos)
			{
			case HelmetPosition.CHEST:
				boneName="chest";
				break;
			case HelmetPosition.NECK:
				boneName="neck";
				break;
			case HelmetPosition.HEAD:
				boneName="head";
				break;
			}

			if(cm!=null&!added)
			{

				// If an attachment point with this name already exists, it is kept and treated as
				// added, so Update never builds a second one.
				CIattachmentPoint[] aps=cm.GetAllAttachmentPoints();
				foreach(CIattachmentPoint mine in aps)
				{
					if(mine.name=="RSS Helmet AP")
					{
						thap=mine;
						added=true;
						break;
					}
				}

				if(!added)
				{

					//Because we are removing the helmet layout and replacing it with a custom one, we must first create the AP with a default layout and then delete and add back in our own layout
					thap = cm.CreateAttachmentPointOnBone(boneName,null);
					SinglePropDefaultLayout layout=thap.GetComponentInChildren<SinglePropDefaultLayout>();
					DestroyImmediate(layout);

					//Add the layout to the AP object
					M3DRSSHelmetLayout m3dLayout = thap.gameObject.AddComponent<M3DRSSHelmetLayout>();
					
					//Set a generic name for the AP used for including and excluding props
					thap.name="RSS Helmet AP";

					thap.setLayoutObject(m3dLayout);

					m3dLayout.SetHelmetOffset(hPos);
				
					//Find the currently loaded prop
					helmutProp = cm.GetLoadedPropByName("RSS_Helmet");
					// If the prop isn't loaded, the attachment point is still kept and added
					// becomes true, so the helmet is not attached until UpdateAttachmentPointBone
					// resets the flag.
					if(helmutProp!=null)
					{
						//Attach it to the AP and convert the current layout in the process
						cm.AttachPropToAttachmentPoint(helmutProp.ID,thap.attachmentPointName);
						
					}
				

				
					added = true;

				}


			}
		}

		/// <summary>
		/// Deletes the current attachment point and clears added, so the next Update rebuilds it on
		/// the bone for the new position.
		/// </summary>
		public void UpdateAttachmentPointBone(HelmetPosition hp)
		{
			hPos=hp;
			//This removes the prop from the AP and destroys the AP
			if(thap!=null)
			{
				thap.RemoveProp(helmutProp, true);
				cm.DeleteAttachmentPoint(thap.attachmentPointName);						
			}

			added=false;
		}


	}
	#endregion

	#region Custom Layout Object for RSS Helmet
	//This class is the LayoutObject that determines where to position the RSS Helmet (M3D_RSSHelmet mesh) when attached to the character
	public class M3DRSSHelmetLayout:APLayout
	{
		public HelmetPosition helmPosition;

		private Vector3 chest=new Vector3(0,-0.0677f,-0.002f);
		private Vector3 neck=new Vector3(0,-0.34f,-0.0062f);
		private Vector3 head=new Vector3(0,-0.4212f,-0.0272f);

		public override int OnNeedMaximumVisibleItems (CIattachmentPoint ap)
		{
			return 1;
		}
		
		public override Vector3 OnPositionForAttachmentPoint (CIattachmentPoint ap)
		{
			// The offset applies only while the helmet prop is on this point; otherwise the point
			// sits at zero.
			if(ap.GetPropByName("RSS_Helmet")!=null)
			{
				switch(helmPosition)
				{
				case HelmetPosition.CHEST:
					return chest;
				case HelmetPosition.NECK:
					return neck;
				case HelmetPosition.HEAD:
					return head;
				}
			}
			return new Vector3();
		}
		
		public override Vector3 OnRotationForAttachmentPoint (CIattachmentPoint ap)
		{
			return new Vector3();
		}
			
		public override Vector3 OnPositionForItemByIndex (GameObject item, int index)
		{
			return new Vector3();
		}
		
		public override Vector3 OnRotationForItemByIndex (GameObject item, int index)
		{
			return new Vector3();
		}
		
		public void SetHelmetOffset(HelmetPosition hp)
		{
			helmPosition=hp;
		}
		
	}
	#endregion
}
