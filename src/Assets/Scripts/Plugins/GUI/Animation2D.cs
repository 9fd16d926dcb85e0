using UnityEngine;
using System;

/// <summary>
/// Animates a sprite sheet by moving the offset and scale of the material's _MainTex over a grid of
/// colCount by rowCount cells.
/// </summary>
public class Animation2D : MonoBehaviour {
    //The number of columns.
    public int colCount;
    //The number of rows.
    public int rowCount;
    //Whether the animation should loop or not.
    public Boolean loop;
    
    //The row number.
    public int rowNumber;
    //The column number.
    public int colNumber;
    //The amount of frames.
    public int totalCells;
    //The speed of the animation.
    public int fps;
    //The offset of the texture.
    public Vector2 offset;
    
    private double elapsedTime;
    private int index;
    
    /// <summary>
    /// These are only defaults. Values serialized in the inspector overwrite them after
    /// construction.
    /// </summary>
    public Animation2D () {
        //Initialize the fields' values.
        this.colCount = 4;
        this.rowCount = 4;
        this.loop = true;
        this.totalCells = 4;
        this.fps = 10;
    }
    
    public virtual void Awake () {
        //Set the sprite animation.
        SetSpriteAnimation(this.colCount, this.rowCount, this.rowNumber, this.colNumber, this.totalCells, this.fps);
    }

    public virtual void OnDestroy () {
    }
    
    /// <summary>
    /// Each call advances at most one cell. Time beyond one frame interval stays in elapsedTime and
    /// carries into the next call.
    /// </summary>
    public virtual void Update () {
        //Set the sprite animation.
        SetSpriteAnimation(this.colCount, this.rowCount, this.rowNumber, this.colNumber, this.totalCells, this.fps);
    }

    //Sets the sprite animation.
    public virtual void SetSpriteAnimation (int colCount, int rowCount, int rowNumber, int colNumber, int totalCells, int fps) {
        //Track the elapsed time.
        this.elapsedTime += Time.deltaTime;
 
        //If it is time for a new frame...
        if (this.elapsedTime > 1.0f / fps) {
            //Index of the current frame.
            this.index++;
 
            //Check for looping.
            if (this.index == totalCells) {
                //Loop the animation.
                this.index = 0;
 
                //It is the end of the animation, so we destroy the object.
                if (!this.loop) {
                    // Destroy is deferred to the end of the frame, so the rest of this call still
                    // runs and shows cell 0 once.
                    Destroy(this.gameObject);
                }
            }
 
            //Now we substract the new frame elapsed time.
            this.elapsedTime -= 1.0f / fps;
        }
        //Size of every cell.
        Vector2 size = new Vector2(1.0f / colCount, 1.0f / rowCount);
        //Calculate the index of the current cell on the x and y axis.
        int uIndex = this.index % colCount;
        // Example: colCount 4, index 5, rowNumber and colNumber 0. Then uIndex is 1 and vIndex is
        // 1, giving offset (0.25, 0.5). V is measured from the bottom, so rows count down from the
        // top.
        int vIndex = this.index / colCount;
        //Current X and Y offset of the texture.
        this.offset = new Vector2((uIndex + colNumber) * size.x, 1.0f - size.y - (vIndex + rowNumber) * size.y);

        // Reading .material gives this renderer its own material instance, so objects sharing a
        // material animate independently.
        Renderer rend = (Renderer)gameObject.GetComponent(typeof(Renderer));
        //Set the current cell as the offset for the texture.
        rend.material.SetTextureOffset("_MainTex", this.offset);
        //Set the size of the texture.
        rend.material.SetTextureScale("_MainTex", size);
    }
}
