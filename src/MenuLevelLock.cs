/*
 * Drives a level-select menu. Each frame it turns locked or unlocked textures and click colliders
 * on or off from stored progress values. When the left mouse button is released, it raycasts from
 * the main camera and loads the scene tied to the name of the collider that was hit. Main copies
 * saved PlayerPrefs values into the progress fields, and Update only reads those fields.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuLevelLock : MonoBehaviour
{
    public GUITexture level1Unlocked;
    public GUITexture level1Locked;
    public GUITexture level2Unlocked;
    public GUITexture level2Locked;
    public GUITexture level3Unlocked;
    public GUITexture level3Locked;
    public GameObject level1Collider;
    public GameObject level2Collider;
    public GameObject level3Collider;

    public int levelReached1;
    public int levelReached2;
    public int levelReached3;

    public void Update()
    {
        // Level 1 is unlocked in both branches, and a value of 1 also unlocks level 2. Any value
        // other than 0 or 1 leaves these objects as they were.
        if (this.levelReached1 == 1)
        {
            this.level1Unlocked.enabled = true;
            this.level1Locked.enabled = false;
            this.level1Collider.active = true;
            this.level2Unlocked.enabled = true;
            this.level2Locked.enabled = false;
            this.level2Collider.active = true;
        }
        else if (this.levelReached1 == 0)
        {
            this.level1Unlocked.enabled = true;
            this.level1Locked.enabled = false;
            this.level1Collider.active = true;
            this.level2Unlocked.enabled = false;
            this.level2Locked.enabled = true;
            this.level2Collider.active = false;
        }

        // Level 3 unlocks only when this value is exactly 2. Values other than 0 and 2 leave its
        // state unchanged.
        if (this.levelReached2 == 2)
        {
            this.level3Unlocked.enabled = true;
            this.level3Locked.enabled = false;
            this.level3Collider.active = true;
        }
        else if (this.levelReached2 == 0)
        {
            this.level3Unlocked.enabled = false;
            this.level3Locked.enabled = true;
            this.level3Collider.active = false;
        }

        if (Input.GetMouseButtonUp(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // Hits beyond 200 units are ignored. The hit object's name picks the scene, so
            // renaming those objects stops their scene from loading.
            if (Physics.Raycast(ray, out var hit, 200))
            {
                if (hit.collider.name == "Level1Collider")
                {
                    Application.LoadLevel("MainLevel");
                }

                if (hit.collider.name == "Level2Collider")
                {
                    Application.LoadLevel("level1.1");
                }

                if (hit.collider.name == "Level3Collider")
                {
                    Application.LoadLevel("level2");
                }
            }
        }
    }

    public void Main()
    {
        // GetInt returns 0 for a missing key, so a fresh save shows levels 2 and 3 as locked.
        this.levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        this.levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        this.levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
    }
}
