/*
 * Prints stored PlayerPrefs values to the console once, then removes itself. Start walks three
 * inspector-set arrays of key names in turn, reading the keys in each array with GetString,
 * GetFloat or GetInt. For each key it prints either the value or a not-found message, and
 * afterwards it destroys the whole GameObject, so the report happens only once per load.
 */
using System;
using UnityEngine;

[Serializable]
public class PrintPlayerPrefsResult : MonoBehaviour
{
    /// <summary>
    /// Each array must be non-null, since Start reads its Length; an empty array simply skips that
    /// group.
    /// </summary>
    public string[] keysToCheckString;
    
    public string[] keysToCheckFloat;
    
    public string[] keysToCheckInt;
    
    public virtual void Start()
    {
        {
            // STRINGS --------------------
            if ((keysToCheckString.Length > 0))
            {
                // For String Keys In The Array:
                {
                    string[] stringKeys = keysToCheckString;
                    int stringIndex = 0;
                    while ((stringIndex < stringKeys.Length))
                    {
                        string key = stringKeys[stringIndex];
                        {
                            // If The Key Exists:
                            if ((PlayerPrefs.HasKey(key) == true))
                            {
                                // Get It And Print It!
                                string result = PlayerPrefs.GetString(key);
                                // Example: a key Hero holding Knight prints KEY: Hero = Knight.
                                print((("KEY: " + key) + " = ") + result);
                            }
                            else
                            {
                                print("PLAYERPREFS STRING DOES NOT EXIST: " + key);
                            }
                        }
                        stringIndex++;
                    }
                }
            }
            // FLOATS ----------------------
            if ((keysToCheckFloat.Length > 0))
            {
                // For Float Keys In The Array:
                {
                    string[] floatKeys = keysToCheckFloat;
                    int floatIndex = 0;
                    while ((floatIndex < floatKeys.Length))
                    {
                        string key = floatKeys[floatIndex];
                        {
                            // If The Key Exists:
                            if ((PlayerPrefs.HasKey(key) == true))
                            {
                                // Get It And Print It!
                                float result = PlayerPrefs.GetFloat(key);
                                // The float uses its default string form, so a stored 5 prints as
                                // 5.
                                print((("KEY: " + key) + " = ") + result);
                            }
                            else
                            {
                                print("PLAYERPREFS FLOAT DOES NOT EXIST: " + key);
                            }
                        }
                        floatIndex++;
                    }
                }
            }
            // INTS ---------------------------
            if ((keysToCheckInt.Length > 0))
            {
                // For Int Keys In The Array:
                {
                    string[] intKeys = keysToCheckInt;
                    int intIndex = 0;
                    while ((intIndex < intKeys.Length))
                    {
                        string key = intKeys[intIndex];
                        {
                            // If The Key Exists:
                            if ((PlayerPrefs.HasKey(key) == true))
                            {
                                // Get It And Print It!
                                int result = PlayerPrefs.GetInt(key);
                                print((("KEY: " + key) + " = ") + result);
                            }
                            else
                            {
                                print("PLAYERPREFS INT DOES NOT EXIST: " + key);
                            }
                        }
                        intIndex++;
                    }
                }
            }
        }
        // Destroy removes the GameObject, not just this component, at the end of the frame, so any
        // other components on it go too.
        Destroy(gameObject);
    }
}
