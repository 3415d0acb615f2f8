/*
 * Lays out a grid of characters centred on screen. One cell, chosen at random, gets the set's
 * second prefab and all other cells get the first. FSpriteClick calls DestroyGameObjects after a
 * tap, which clears the grid, builds a new one and may grow the next grid, alternating rows and
 * columns up to 4x4. Once Ftimeover is set, Update clears the grid every frame and no new grid is
 * built.
 */
using UnityEngine;
using System.Collections;

public class FSpawner : MonoBehaviour
{
    private float offset = CCAppController.getMWidth(10.0f);

    /// <summary>
    /// Cell size in screen pixels, scaled to the screen like the rest of the layout. Cells sit two
    /// widths apart, see SpawnGameObjects.
    /// </summary>
    private float spriteWidth = CCAppController.getMWidth(84.5f);
    private float spriteHeight = CCAppController.getMHeight(102.5f);
    public Vector3 position;
    private int noOfRows = 2;
    private int noOfColumns = 2;
    /// <summary>
    /// spawnsSinceGrowth and growColumnsNext are static and outlive scene loads. Update resets them
    /// on time-over.
    /// </summary>
    private static bool growColumnsNext;
    /// <summary>
    /// Sixteen slots fit the largest grid, because increaseSprites caps rows and columns at 4 each.
    /// </summary>
    private GameObject[] sprites = new GameObject[16];
    public GameObject[] character1;
    public GameObject[] character2;
    public GameObject[] character3;
    public GameObject[] character4;
    public GameObject[] character5;
    public GameObject[] character6;
    public GameObject[] character7;
    public GameObject[] character8;
    public GameObject[] character9;
    public GameObject[] character10;
    /// <summary>
    /// Integer division runs before the conversion to float, so a 1081-pixel width gives 540.
    /// </summary>
    private float screenCenterX = Screen.width / 2;
    private float screenCenterY = Screen.height / 2;

    /// <summary>
    /// Filled from charList[q] on each spawn. It needs at least two prefabs: index 0 fills the
    /// regular cells and index 1 fills the single cell at ran.
    /// </summary>
    private GameObject[] character=new GameObject[2];
    public System.Collections.ArrayList charList = new System.Collections.ArrayList();

    private static int spawnsSinceGrowth=1;

    void Start()
    { 
        
    }

    void Awake()
    {
        position = new Vector3(0, 0, 0);
        // Round state is reset here, before any Start or Update runs, because these statics
        // outlive scene loads.
        CCAppController.Ftimeover = false;
        CCAppController.Fscore = 0;
        FSpriteClick.isClicked = false;
        charList.Add(character1);
        charList.Add(character2);
        charList.Add(character3);
        charList.Add(character4);
        charList.Add(character5);
        charList.Add(character6);
        charList.Add(character7);
        charList.Add(character8);
        charList.Add(character9);
        charList.Add(character10);
        SpawnGameObjects();
    }

    void SpawnGameObjects()
    {

        // Picks one of the ten sets at random, because the upper bound 10 is exclusive.
        int q = Random.Range(0, 10);
        character = (GameObject[]) charList[q];

        // Centres the columns. With 2 columns and width w, the x positions are centre - w and
        // centre + w. With 3 they are centre - 2w, centre and centre + 2w.
        float startX = screenCenterX - ((noOfColumns - 1) * spriteWidth);
        // Screen y grows upward, so the first row is the top one, and each row steps down by two
        // heights.
        float startY = screenCenterY + ((noOfRows - 1) * spriteHeight);
        int p = 0;
        int ran;
        // ran numbers cells row by row, just as p counts them. In a grid with 3 columns, ran 4 is
        // row 1, column 1.
        ran = Random.Range(0, noOfRows * noOfColumns);
        for (int i = 0; i < noOfRows; i++)
        {
            for (int k = 0; k < noOfColumns; k++)
            {
                // A z of 10 places the point 10 world units in front of the camera.
                position = Camera.main.ScreenToWorldPoint(new Vector3(startX, startY, 10));
                if (ran == p)
                {
                    sprites[p] = Instantiate(character[1], position, Quaternion.identity) as GameObject;
                }
                else
                {
                    sprites[p] = Instantiate(character[0], position, Quaternion.identity) as GameObject;
                }

                startX = startX + spriteWidth * 2;
                p++;
            }
            startY = startY - spriteHeight * 2;
            startX = screenCenterX - ((noOfColumns - 1) * spriteWidth);
        }
    }

    public void DestroyGameObjects()
    {

            // Walks all 16 slots, not just the current grid, so cells left over from a larger grid
            // are cleared too. Unity's null check treats objects already destroyed as null.
            for (int i = 0; i < sprites.Length; i++)
            {
                GameObject t = sprites[i];
                if (t != null)
                {
                    Destroy(t);
                }
                

                
            }

            if (!CCAppController.Ftimeover)
            {
                // The new grid is built before increaseSprites runs, so any growth applies to the
                // grid after it.
                SpawnGameObjects();
                increaseSprites();
            }
    }

    void increaseSprites()
    {
        // spawnsSinceGrowth starts at 1, so the first rebuild grows the rows. After that, every
        // second rebuild grows. From 2x2 the sizes go 3x2, then 3x3, then 4x3, then 4x4. Once a
        // dimension is at 4, its turn passes without growth.
        spawnsSinceGrowth++;
        if (spawnsSinceGrowth == 2)
        {
            spawnsSinceGrowth = 0;
            if (growColumnsNext)
            {
                if (noOfColumns < 4)
                {
                noOfColumns++;
                }
                growColumnsNext = false;
                
            }
            else
            {
                if (noOfRows < 4)
                {
                noOfRows++;
                }
                growColumnsNext=true;
            }
        }
    }


    void Update()
    {
        if (CCAppController.Ftimeover)
        {
            // Runs every frame while Ftimeover is set. It resets the growth statics for the next
            // round and clears the grid without building a new one.
            spawnsSinceGrowth = 1;
            growColumnsNext = false;
            DestroyGameObjects();
        }


    }
}
