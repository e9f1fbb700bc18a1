/*
 * Animates a renderer's texture by changing its UV offset. Awake picks one of two modes. A grid of
 * more than one cell is stepped through as sprite-sheet frames at _FramePerSecond; otherwise the
 * texture scrolls horizontally at _OffsetPerSecond. OnEnable resets playback and hides the
 * renderer while an optional delay runs, and Update counts down that delay and then advances the
 * frame clock. In ONCE mode it stops on the last cell or when the scroll reaches 1, while LOOP
 * keeps going.
 */
using UnityEngine;

public class IzUVAnimation : MonoBehaviour 
{
	public enum PLAY_MODE
	{
		ONCE	= 0,
		LOOP	= 1,
	}
	public int _XUnitNum = 1;							//X方向分割单位
	public int _YUnitNum = 1;							//Y方向分割单位

	public float _FramePerSecond = 10f;					//UV分割时使用:每秒切换帧数
	public float _OffsetPerSecond = 1f;					//UV偏移时使用:每秒偏移单位

	public string _TexturePropertyName = "_MainTex";	//若是材质有多个Texture,需制定
	public PLAY_MODE _PlayMode;	  						//播放模式:ONCE or LOOP
	public float _Delay;								//延迟播放时间

	private bool m_bGridSwitch;							//true:UV分割;false:UV偏移
	private Vector2 m_vec2UVScale;						//UV方格缩放:1f / _XUnitNum, 1f / _YUnitNum
	private Vector2 m_vec2UVOffset;						//每帧偏移
	private bool m_bFinish;								//播放结束
	private int m_iFrameCount;							//帧数
	private float m_fFrameIntervalTime;					//帧间隔时间
	private float m_fDelayTick;							//延迟时间累积
	private float m_fFrameTick;							//帧时间累积
	private float m_fOffsetMoveStep;					//当前累计偏移数值
	private Renderer m_kRender;							//材质

	void Awake()
	{
		m_kRender = gameObject.GetComponent<Renderer>();
		// The total cell count gives the frame count, for example 8 frames for a 4x2 grid.
		m_iFrameCount = _XUnitNum * _YUnitNum;

		if(_XUnitNum > 1 || _YUnitNum > 1) // UV分割模式
		{
			m_bGridSwitch = true;

			m_vec2UVScale.x = 1f / _XUnitNum;
			m_vec2UVScale.y = 1f / _YUnitNum;

			// A non-positive rate is replaced by 10 fps, so the frame interval is always positive.
			if(_FramePerSecond > 0f)
			{
				m_fFrameIntervalTime = 1f / _FramePerSecond;
			}
			else
			{
				_FramePerSecond = 10f;
				m_fFrameIntervalTime = 1f / _FramePerSecond;
			}

			m_kRender.material.SetTextureScale(_TexturePropertyName, m_vec2UVScale);
		}
		else
		{
			m_bGridSwitch = false;
		}
	}

	void OnEnable()
	{
		m_vec2UVOffset = Vector2.zero;
		m_bFinish = false;
		m_fDelayTick = 0f;

		if(_Delay > 0f)
		{
			// A negative frame tick keeps Update from animating until the delay has passed and the
			// tick is reset to 0.
			m_fFrameTick = -1f;
			m_kRender.enabled = false;
		}
		else
		{
			m_fFrameTick = 0f;
			m_kRender.enabled = true;
		}

		// Scroll mode starts one full unit to the left, and ONCE mode ends at 1, so the texture
		// travels two units.
		m_fOffsetMoveStep = -1;
		m_kRender.material.SetTextureOffset(_TexturePropertyName, new Vector2(-1f, 0));
	}

	void Update()
	{
		if(m_bFinish) return;

		// m_fDelayTick becomes -1 once the delay has passed, so this block does its work only once
		// per enable.
		if(_Delay > 0f && m_fDelayTick >= 0f)
		{
			m_fDelayTick += Time.deltaTime;
			if(m_fDelayTick >= _Delay)
			{
				m_fFrameTick = 0f;
				m_fDelayTick = -1f;
				m_kRender.enabled = true;
			}
			else
			{
				return;
			}
		}

		if(m_fFrameTick >= 0f)
		{
			if(m_bGridSwitch)	//UV grid
			{
				// At 10 fps, which is an interval of 0.1 s, a tick of 0.35 s gives frame 3.
				int iCurFrame = (int)(m_fFrameTick / m_fFrameIntervalTime);

				// In ONCE mode, passing the last frame clamps to that frame and marks the
				// animation finished; LOOP wraps with the modulo below.
				if( iCurFrame >= m_iFrameCount && _PlayMode == PLAY_MODE.ONCE)
				{
					m_bFinish = true;
					iCurFrame = m_iFrameCount - 1;
				}

				if(!m_bFinish)
				{
					iCurFrame = iCurFrame % m_iFrameCount;
				}

				// Frames run left to right, then down one row at a time; in a 4x2 grid frame 5 is
				// column 1 of the lower row, which gives the offset (0.25, 0).
				int iXOffsetFrame = iCurFrame % _XUnitNum;
				int iYOffsetFrame = iCurFrame / _XUnitNum;

				m_vec2UVOffset.x = m_vec2UVScale.x * iXOffsetFrame;
				m_vec2UVOffset.y = m_vec2UVScale.y * (_YUnitNum - iYOffsetFrame - 1);
			}
			else 				//UV offset
			{
				m_fOffsetMoveStep += _OffsetPerSecond * Time.deltaTime;

				if(_PlayMode == PLAY_MODE.ONCE && m_fOffsetMoveStep >= 1f)
				{
					m_bFinish = true;
					m_fOffsetMoveStep = 1f;
				}
			
				m_vec2UVOffset.x = m_fOffsetMoveStep;
				m_vec2UVOffset.y = 0;
			}

			m_kRender.material.SetTextureOffset(_TexturePropertyName, m_vec2UVOffset);

			m_fFrameTick += Time.deltaTime;
		}
	}
}
