using UnityEngine;

/// <summary>
/// Instance returns the scene's T, or creates a hidden, persistent one. Awake keeps the first
/// instance and destroys later ones.
/// </summary>
public class SingeltonBase<T> : MonoBehaviour where T : Component
{
		
		static T _instance;
		
		
		public static   T Instance {
				get {
						if (_instance == null) {
								//if instance not exist
								_instance = FindObjectOfType (typeof(T)) as T;
								// check with Instace in scene already
								if (_instance == null) {
										_instance = new GameObject () { hideFlags = HideFlags.HideAndDontSave }.AddComponent (typeof(T)) as T;
								}
								//if not create a new one
						}
						return _instance;
				}
		}
		
		public virtual void Awake ()
		{
				// This runs before the duplicate check, so a duplicate becomes persistent and is
				// then destroyed.
				DontDestroyOnLoad (this.gameObject);
				if (_instance == null) {
						_instance = this as T;
				} else {
						Destroy (gameObject);
				}
		}
}
