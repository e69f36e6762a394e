/*
 * Lazily created singleton with angle helpers and a sprite-frame stepper. Each GetAngle overload
 * returns the elevation of the line between two points in degrees, from 0 to 90 regardless of
 * direction, and also stores it in the shared angle field.
 */
using UnityEngine;


public class MySelfTools
{
    private static MySelfTools _instance;
  
    public static MySelfTools GetInstance()
    {
        if (_instance == null)
        {
            _instance = new MySelfTools();
        }
        return _instance;
    }

    private float angle;

    /// <summary>
    /// 获得两个物体之间的角度
    /// </summary>
    /// <param name="_startObj"></param>
    /// <param name="_endObj"></param>
    /// <returns></returns>
    public float GetAngle(GameObject _startObj, GameObject _endObj)
    {
        // Asin of |dy| over the distance: from (0,0,0) to (3,4,0) gives asin(4/5), about 53.13
        // degrees. Equal points divide 0 by 0 and give NaN.
        angle = Mathf.Asin(Mathf.Abs((_startObj.transform.position.y - _endObj.transform.position.y) / Vector3.Distance(_startObj.transform.position, _endObj.transform.position))) * 180 / Mathf.PI;
        
        return angle;
    }

    /// <summary>
    /// 获得两个物体之间的角度
    /// </summary>
    /// <param name="_startTrans"></param>
    /// <param name="_endTrans"></param>
    /// <returns></returns>
    public float GetAngle(Transform _startTrans, Transform _endTrans)
    {
        angle = Mathf.Asin(Mathf.Abs((_startTrans.position.y - _endTrans.position.y) / Vector3.Distance(_startTrans.position, _endTrans.position))) * 180 / Mathf.PI;

        return angle;
    }

    /// <summary>
    /// 获得两个物体之间的角度
    /// </summary>
    /// <param name="_startve3"></param>
    /// <param name="_endve3"></param>
    /// <returns></returns>
    public float GetAngle(Vector3 _startve3, Vector3 _endve3)
    {
        angle = Mathf.Asin(Mathf.Abs((_startve3.y - _endve3.y) / Vector3.Distance(_startve3, _endve3))) * 180 / Mathf.PI;

        return angle;
    }
    /// <summary>
    /// 帧动画
    /// </summary>
    /// <param name="_rate">刷新频率</param>
    /// <param name="_spriteArray">图片数组</param>
    /// <param name="_isLoop">是否循环</param>
    /// <param name="_spriteRenderer">精灵组件</param>
    void PlayFrame(float _rate, Sprite[] _spriteArray, bool _isLoop, SpriteRenderer _spriteRenderer,ref float _timer,ref int _nowFrame)
    {
        // Timer and frame are passed by ref so the caller keeps them between calls. Only one _rate
        // is subtracted, so at most one frame advances per call.
        _timer += Time.deltaTime;
        if (_timer >= _rate)
        {
            _timer -= _rate;
            _nowFrame++;
            // Past the end, looping wraps to 0 and non-looping holds the last frame: with 4
            // sprites, frame 3 steps to 4, then becomes 0 or 3.
            if (_nowFrame > _spriteArray.Length - 1)
            {
                if (_isLoop)
                    _nowFrame %= _spriteArray.Length;
                else
                    _nowFrame = _spriteArray.Length - 1;
            }
            Debug.Log(_nowFrame);
            _spriteRenderer.sprite = _spriteArray[_nowFrame];
        }

    }
   
}
