/*
 * Static Unity helpers for a grid-based scene: timing conversion, grid-to-world positions, finding
 * and caching unit models, showing or hiding renderers, saving a clicked grid button, and wrapping
 * a description over three text fields. Two static dictionaries hold shared state: unit models
 * keyed by unit ID, and the last visibility set for each object name. ResetGameObjectHash clears
 * both, so it should run whenever the scene's objects are replaced.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using BriveVia.Engine.Constant;
using BriveVia.Engine.Entity;

namespace BriveVia.Device.Constant
{
    public class UH : MonoBehaviour
    {
        /// <summary>
        /// Key under which ButtonClickDown writes the clicked button to PlayerPrefs.
        /// </summary>
        public const string GridButton = "GridButton";
        /// <summary>
        /// Tenths of a second after a click during which a swipe is ignored (see MainSceneController).
        /// </summary>
        public const int UpdateTick = 2;

        /// <summary>
        /// FramesInSeconds multiplies by this value; it starts at 60 but is public and writable.
        /// </summary>
        public static float FPS = 60;
        private static Dictionary<int, GameObject> GameObjectsByUnitID = new Dictionary<int, GameObject>();

        /// <summary>
        /// Last visibility requested per object name, so objects sharing a name share one entry.
        /// </summary>
        private static Dictionary<string, bool> CurrentGameObjectVisibility = new Dictionary<string, bool>();
        /// <summary>
        /// Children with any of these exact names keep their renderer state when the cached
        /// visibility overloads run; the root object's own renderer is not checked against this
        /// list.
        /// </summary>
        private static List<string> StealthExemationList = new List<string>()
            {
                "Stealth",
                "core",
                "LightParticle",
                "Point light",
                "shockFlash",
                "spark"
            };

        public static int FramesInSeconds(float seconds)
        {
            // The cast truncates: 0.5 seconds gives 30 frames, and 0.51 gives 30.6, which becomes
            // 30.
            return (int) (FPS*seconds);
        }

        public static void DestroyChildren(GameObject gameObject, string name)
        {
            if (gameObject == null)
                return;
            if (gameObject.transform == null)
                return;

            List<GameObject> destory = new List<GameObject>();
            foreach (Transform tr in gameObject.transform)
            {
                // A null name matches every child, and otherwise the name test is a case-sensitive
                // substring match.
                if (name == null)
                    destory.Add(tr.gameObject);
                else if (tr.name.Contains(name))
                {
                    destory.Add(tr.gameObject);
                }
            }
            foreach (var go in destory)
            {
                // Unity's Destroy takes effect after the current update, so the children remain in
                // the hierarchy until then.
                Destroy(go);
            }
        }

        public static void Visible(string name, bool visible)
        {
            GameObject go = GameObject.Find(name);
            Visible(go, visible, true);
        }
        public static void Visible(GameObject go, bool visible)
        {
            if (go != null)
            {
                bool found;
                // An unseen name is assumed visible, so a first call to show it returns at once
                // without touching any renderer.
                if (!(CurrentGameObjectVisibility.TryGetValue(go.name, out found)))
                {
                    CurrentGameObjectVisibility[go.name] = true;
                    found = true;
                }
                if (found == visible)
                    return;
                CurrentGameObjectVisibility[go.name] = visible;
                foreach (var c in go.GetComponentsInChildren<Component>())
                {
                    if (StealthExemationList == null)
                        continue;
                    if (c == null)
                        continue;
                    if (StealthExemationList.Contains(c.name))
                        continue;
                    if (c.GetComponent<Renderer>() != null)
                    {
                        c.GetComponent<Renderer>().enabled = visible;
                    }
                }
                if (go.GetComponent<Renderer>() != null)
                {
                    go.GetComponent<Renderer>().enabled = visible;
                }
            }
        }
        /// <summary>
        /// No cache and no exemption list here: every renderer under the component, and on the
        /// component itself, is set.
        /// </summary>
        public static void Visible(Component go, bool visible)
        {
            if (go == null)
                return;
            foreach (var c in go.GetComponentsInChildren<Component>())
            {
                if (c.GetComponent<Renderer>() != null)
                {
                    c.GetComponent<Renderer>().enabled = visible;
                }
            }
            if (go.GetComponent<Renderer>() != null)
            {
                go.GetComponent<Renderer>().enabled = visible;
            }
        }
        public static bool CameraCanSeePoint(Camera cam, Vector3 point)
        {
            Vector3 to = new Vector3(point.x, 0, point.z);
            // WorldToViewportPoint gives z as the distance in front of the camera; x and y are
            // compared against 0 and 1, the edges of the viewport.
            Vector3 viewportPoint = cam.WorldToViewportPoint(to);
            bool see = viewportPoint.z >= 0 && (BriveVia.Engine.Constant.WESS.Math.BetweenInclusive(viewportPoint.x, 0,1)
                                                && BriveVia.Engine.Constant.WESS.Math.BetweenInclusive(viewportPoint.y, 0, 1));
            Lo.g("CameraCanSeePoint", see, viewportPoint);
            return see;

        }

        public static Vector3 TranslateXYToVector3(Point p)
        {
            if (p == null)
                return new Vector3(0, 0, 0);
            // Grid cells are 10 units wide and the point is centred in its cell, with grid Y
            // becoming world Z: X=2, Y=3 maps to (25, Z, 35).
            return new Vector3(p.X * 10 + 5, p.Z, p.Y * 10 + 5);
        }
        public static Vector3 TranslateXYToVector3Real(Point p)
        {
            if (p == null)
                return new Vector3(0, 0, 0);
            return new Vector3(p.X, p.Y, p.Z);
        }
        public static GameObject FindUnitModel(Unit unit)
        {
            if (unit == null)
                return null;
            GameObject go;
            // Unity makes a destroyed GameObject compare equal to null, so a stale entry falls
            // through to a fresh scene search.
            if (GameObjectsByUnitID.TryGetValue(unit.UnitID, out go))
            {
                if (go != null)
                    return go;
            }
            go = GameObject.Find(string.Format(unit.GameObjectName(), new object[] { }));
            // A failed Find stores null, which the check above treats as a miss, so later calls
            // search again.
            GameObjectsByUnitID[unit.UnitID] = go;
            return go;
        }
        public static void ResetGameObjectHash()
        {
            GameObjectsByUnitID = new Dictionary<int, GameObject>();
            CurrentGameObjectVisibility = new Dictionary<string, bool>();
        }

        public static void Visible(GameObject go, bool visible, bool useCache)
        {
            if (go == null)
                return;
            // With useCache false the visibility dictionary is neither read nor updated, so a
            // later cached call may compare against an older state.
            if (useCache)
            {
                bool found;
                if (!(CurrentGameObjectVisibility.TryGetValue(go.name, out found)))
                {
                    CurrentGameObjectVisibility[go.name] = true;
                    found = true;
                }
                if (found == visible)
                    return;
                CurrentGameObjectVisibility[go.name] = visible;
                foreach (var c in go.GetComponentsInChildren<Component>())
                {
                    if (StealthExemationList == null)
                        continue;
                    if (c == null)
                        continue;
                    if (StealthExemationList.Contains(c.name))
                        continue;
                    if (c.GetComponent<Renderer>() != null)
                    {
                        c.GetComponent<Renderer>().enabled = visible;
                    }
                }
                if (go.GetComponent<Renderer>() != null)
                {
                    go.GetComponent<Renderer>().enabled = visible;
                }
            }
            else
            {

                foreach (var c in go.GetComponentsInChildren<Component>())
                {
                    if (StealthExemationList == null)
                        continue;
                    if (c == null)
                        continue;
                    if (StealthExemationList.Contains(c.name))
                        continue;
                    if (c.GetComponent<Renderer>() != null)
                    {
                        c.GetComponent<Renderer>().enabled = visible;
                    }
                }
                if (go.GetComponent<Renderer>() != null)
                {
                    go.GetComponent<Renderer>().enabled = visible;
                }
            }
        }
        public static void ButtonClickDown(string click)
        {
            // PlayerPrefs keeps the value beyond the current scene until it is overwritten.
            PlayerPrefs.SetString(GridButton, click);
        }

        public static void Description(string desc, GUIText txt1, GUIText txt2, GUIText txt3)
        {
            Lo.g("Description", desc, txt1, txt2, txt3);
            const int MAX_CHAR_RIGHT = 28;
            if (txt1 != null)
                txt1.text = string.Empty;
            if (txt2 != null)
                txt2.text = string.Empty;
            if (txt3 != null)
                txt3.text = string.Empty;

            // desc must not be null, because Split is called on it directly; an empty desc leaves
            // a single space in txt1.
            string[] words = desc.Split(' ');
            GUIText sh = txt1;
            int lin = 1;
            // The argument is only the builder's starting capacity and does not limit the length
            // of a line.
            StringBuilder text = new StringBuilder(desc.Length / 5);
            foreach (string word in words)
            {
                if (lin > 8)
                    break; //no more than 8 new lines in text
                // The buffered text includes a trailing space after each word: with 24 characters
                // buffered, a 5-letter word reaches 29 and starts a new line, while a single word
                // longer than 28 characters still goes onto its own line.
                if (text.Length + word.Length >= MAX_CHAR_RIGHT + 1)
                {
                    if (lin <= 3 && sh != null)
                        sh.text = text.ToString();
                    text = new StringBuilder(desc.Length / 5);
                    lin++;
                    switch (lin)
                    {
                        case 2:
                            // If txt2 or txt3 is null, sh keeps pointing at the previous field,
                            // which is then overwritten by the next line.
                            if (txt2 != null)
                                sh = txt2;
                            break;
                        case 3:
                            if (txt3 != null)
                                sh = txt3;
                            break;
                    }
                }
                text.Append(word);
                text.Append(' ');
            }
            if (lin <= 3 && sh != null)
            {
                sh.text = text.ToString();
            }
        }
    }
}
