using UnityEngine;

//The script to activate the animator bools that controls the flashlight and flashlight on
public class HashIDs : MonoBehaviour {
		
		/// <summary>
		/// Names are hashed once so animator calls can pass ints. State hashes include the layer
		/// prefix; parameter hashes do not.
		/// </summary>
		public int flashlightOnState;
		public int lookAroundState;
		public int flashonBool;
		public int lookingBool;
		void Awake ()
		{
				//To use bools to the animator from the enemybrain script
				flashlightOnState = Animator.StringToHash ("Base Layer.flashlightOn");
				lookAroundState = Animator.StringToHash ("Base Layer.lookout");
				flashonBool = Animator.StringToHash ("flashon");
		lookingBool = Animator.StringToHash ("looking");
		}
}
