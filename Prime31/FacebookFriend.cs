/*
 * Plain data holder with four public fields: name, id, picture and installed.
 */
using UnityEngine;


namespace Prime31
{
	public class FacebookFriend : FacebookBaseDTO
	{
		public string name;
		public string id;
		public string picture;
		public bool installed;
	}
}
