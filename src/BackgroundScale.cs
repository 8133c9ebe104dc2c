using UnityEngine;

public class BackgroundScale : MonoBehaviour {

    private SpriteRenderer spriteRenderer;

    /// <summary>
    /// Scales evenly so the sprite spans the visible world width. E.g. orthographicSize 5 on
    /// 1920x1080 gives width 17.78, so an 8.89-wide sprite scales by 2.
    /// </summary>
    private void Awake()
    {
        // find the SpriteRendererof the background
        spriteRenderer = GetComponent<SpriteRenderer>();
        // use point filtering for the background texture
        spriteRenderer.sprite.texture.filterMode = FilterMode.Point;
        //计算原始精灵的宽度
        double spriteWidth = spriteRenderer.sprite.bounds.size.x;
        //通过摄影机的orthographicSize值计算世界屏幕的高度
        double worldScreenHeight = Camera.main.orthographicSize * 2d;
        //计算游戏窗口的宽度
        double worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        //计算背景精灵要缩放的比例
        transform.localScale = new Vector2(1, 1) * (float)(worldScreenWidth / spriteWidth);
    }
}
