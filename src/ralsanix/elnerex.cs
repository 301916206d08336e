/*
 * Static helpers act on scene objects either by reference or by name through GameObject.Find. They
 * run linear iTween moves, rotations, scales and looping rotations, toggle BoxCollider, tk2dButton
 * and SpriteRenderer components, set sorting order, and play named AudioSource and ParticleSystem
 * objects. Every string overload looks the object up again on each call, so the name must match an
 * active object in the scene exactly. Nothing is kept between calls, and the one coroutine,
 * call_out_fun, has to be started by a MonoBehaviour.
 */
using System.Collections;
using UnityEngine;

namespace ralsanix
{
    /// <summary>
    /// Holds no state; every member is static, and most come in pairs, one taking a name and one
    /// taking a GameObject.
    /// </summary>
    public class elnerex
    {
        /// <summary>
        /// Tweens to the given x and y over t seconds at constant speed; z is not in the hash, so
        /// it is left as it is.
        /// </summary>
        public static void move(string str, float val_1, float val_2, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// move_x and move_y set a single axis in the same way and leave the other two alone.
        /// </summary>
        public static void move_x(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_x(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_y(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_y(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Turns to an absolute z angle, in degrees, over t seconds.
        /// </summary>
        public static void rotate(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void rotate(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Spins around z by val at a fixed speed of 700 rather than over a duration, and with loop
        /// type loop it repeats without end; nothing here stops it.
        /// </summary>
        public static void rotate_by(string str, float val)
        {
            iTween.RotateBy(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));
        }
        public static void rotate_by(GameObject obj, float val)
        {
            iTween.RotateBy(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));
        }
        /// <summary>
        /// Sets an absolute target scale for x and y, while the x-only and y-only versions below
        /// leave the other axis as it is.
        /// </summary>
        public static void scale(string str, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_x(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_x(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_y(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_y(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Rotates toward the given x and y angles over t seconds; with loop type loop each cycle
        /// restarts from the starting rotation, so the object sweeps and snaps back until stopped.
        /// </summary>
        public static void shake(string str, float val_1, float val_2, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        /// <summary>
        /// shake_x, shake_y and shake_z do the same on one axis only.
        /// </summary>
        public static void shake_x(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_x(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_y(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_y(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_z(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_z(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        /// <summary>
        /// Works on the 3D BoxCollider; an object with only a 2D collider has no such component, so
        /// GetComponent returns null and the assignment throws.
        /// </summary>
        public static void col_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        public static void col_on(GameObject obj)
        {
            obj.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        /// <summary>
        /// col_off disables the same BoxCollider, so the object stops taking 3D contacts and
        /// raycast hits until col_on is called.
        /// </summary>
        public static void col_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        public static void col_off(GameObject obj)
        {
            obj.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        /// <summary>
        /// Enables or disables only the object's tk2dButton component, leaving its renderer and
        /// collider as they are.
        /// </summary>
        public static void but_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_off(GameObject obj)
        {
            obj.gameObject.GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = true;
        }
        public static void but_on(GameObject obj)
        {
            obj.gameObject.GetComponent<tk2dButton>().enabled = true;
        }
        /// <summary>
        /// Shows or hides through the SpriteRenderer alone, so the object stays active and its
        /// scripts keep running. BedroomScript's HintBox counts shown icons by this same enabled
        /// flag.
        /// </summary>
        public static void sprite_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_on(GameObject obj)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        public static void sprite_off(GameObject obj)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        /// <summary>
        /// Sets sortingOrder; within one sorting layer a higher number draws on top, so 5 covers 2.
        /// </summary>
        public static void layer(string str, int n)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }
        public static void layer(GameObject obj, int n)
        {
            obj.gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }
        /// <summary>
        /// Each particles_N plays a sound plus effects. All three play "last_2 (1)", particles_2
        /// and particles_3 share the "particles_3" sound, and particles_3 plays no particle set.
        /// </summary>
        public static void particles_1()
        {
            GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
        public static void particles_2()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
        public static void particles_3()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
       







		/// <summary>
		/// Each praise method plays the AudioSource on an object whose name, spaces and capitals
		/// included, must match the string exactly.
		/// </summary>
		public static void amazing() {
			GameObject.Find("Amazing").GetComponent<AudioSource> ().Play ();
		}
		public static void amazing_u() {
			GameObject.Find ("Amazing you did it").GetComponent<AudioSource> ().Play ();
		} 
		public static void fantastic() {
			GameObject.Find ("Fantastic").GetComponent<AudioSource> ().Play ();
		}
		public static void good_job() {
			GameObject.Find ("Great job").GetComponent<AudioSource>().Play ();
		}
		public static void nice() {
			GameObject.Find ("Nice work").GetComponent<AudioSource> ().Play ();
		}
		public static void very_good() {
			GameObject.Find ("Very good").GetComponent<AudioSource> ().Play ();
		}
		public static void outstanding() {
			GameObject.Find ("Outstanding").GetComponent<AudioSource> ().Play ();
		}
	    public static void splendid() {
			GameObject.Find ("Splendid").GetComponent<AudioSource> ().Play ();
		}








		//clicks_sound----------
		public static void click(){
			// Integer Range excludes 19, so h is 1 to 18 with equal odds, one branch each; for
			// example 13 plays "click_1". The names mix dashes, underscores and the capital in
			// "Click-12", and each must match the scene as written.
			int h = UnityEngine.Random.Range (1,19);
			if (h == 1) {
				GameObject.Find ("click-1").GetComponent<AudioSource>().Play ();
			}

			else if (h == 2) {
				GameObject.Find ("click-2").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 3) {
				GameObject.Find ("click-3").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 4) {
				GameObject.Find ("click-4").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 5) {
				GameObject.Find ("click-5").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 6) {
				GameObject.Find ("click-6").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 7) {
				GameObject.Find ("click-7").GetComponent<AudioSource>().Play ();
			} 

			else if (h == 8) {
				GameObject.Find ("click-8").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 9) {
				GameObject.Find ("click-9").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 10) {
				GameObject.Find ("click-10").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 11) {
				GameObject.Find ("click-11").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 12) {
				GameObject.Find ("Click-12").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 13) {
				GameObject.Find ("click_1").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 14) {
				GameObject.Find ("click_2").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 15) {
				GameObject.Find ("click_3").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 16) {
				GameObject.Find ("click_4").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 17) {
				GameObject.Find ("click_5").GetComponent<AudioSource>().Play ();
			} 
			else if (h == 18) {
				GameObject.Find ("click_6").GetComponent<AudioSource>().Play ();
			} 

		}








		//Sound_and_particles...............
		public static void hit(string ob){
			// A single shared "Hit_03" particle system is moved to the target and replayed, so
			// every hit uses the same emitter and the latest call sets its position.
			GameObject.Find ("Hit_03").transform.position = GameObject.Find (ob).gameObject.transform.position;
			GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		}

		/// <summary>
		/// Same as the string version, but it takes the target's position straight from the
		/// reference.
		/// </summary>
		public static void hit(GameObject ob){
			GameObject.Find ("Hit_03").transform.position = ob.gameObject.transform.position;
			GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		}


		/// <summary>
		/// Ping-pongs the scale between its current value and 0.8 by 0.8, each leg taking 0.5
		/// seconds, without end.
		/// </summary>
		public static void pop_up(string str){
			iTween.ScaleTo (GameObject.Find (str), iTween.Hash ("x", 0.8f, "y", 0.8f, "easetype",  iTween.EaseType.linear, "time", 0.5f , "looptype", iTween.LoopType.pingPong));
		}

		public static void pop_up(GameObject obj){
			iTween.ScaleTo (obj, iTween.Hash ("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f , "looptype", iTween.LoopType.pingPong));
		}

		/// <summary>
		/// Tweens the scale back to 1 by 1 over 0.1 seconds.
		/// </summary>
		public static void pop_Stop(string str){
			iTween.ScaleTo (GameObject.Find (str), iTween.Hash ("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.1f));
		}

		public static void pop_Stop(GameObject obj){
			iTween.ScaleTo (obj, iTween.Hash ("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.1f));
		}



		/// <summary>
		/// Follows the nodes that iTweenPath.GetPath returns for the named path, at constant speed
		/// over t seconds.
		/// </summary>
		public static void move_path(GameObject obj,string path_name,float t){
			iTween.MoveTo(obj.gameObject,iTween.Hash("path",iTweenPath.GetPath(path_name),"easetype",iTween.EaseType.linear,"time",t));
		}

		public static void move_path(string obj,string path_name,float t){
			iTween.MoveTo(GameObject.Find(obj),iTween.Hash("path",iTweenPath.GetPath(path_name),"easetype",iTween.EaseType.linear,"time",t));
		}

		/// <summary>
		/// The target position is read once when the call is made, so later moves of ob2 are not
		/// followed.
		/// </summary>
		public static void move_to(GameObject ob,GameObject ob2,float t){
			iTween.MoveTo(ob,iTween.Hash("position",ob2.gameObject.transform.position,"easetype",iTween.EaseType.linear,"time",t));
		}

		/// <summary>
		/// The string version looks up both objects by name before reading the target position.
		/// </summary>
		public static void move_to(string ob,string ob2,float t){
			iTween.MoveTo(GameObject.Find(ob),iTween.Hash("position",GameObject.Find(ob2).gameObject.transform.position,"easetype",iTween.EaseType.linear,"time",t));
		}

		/// <summary>
		/// As an IEnumerator, this runs only when passed to StartCoroutine. It rises to y 1 with
		/// spring easing over 1 second, rests until the 2 second mark, then goes to y 4 over one
		/// more second, ending at 3 seconds.
		/// </summary>
		public static IEnumerator call_out_fun(GameObject obj){
			iTween.MoveTo(obj,iTween.Hash("y",1f,"easetype",iTween.EaseType.spring,"time",1f));
			yield return new WaitForSeconds (2);
			iTween.MoveTo(obj,iTween.Hash("y",4f,"easetype",iTween.EaseType.spring,"time",1f));
		}













    }
}
