/*
 * Shows the previous and next arrow buttons of a paged scroll view and wires them up. Awake finds
 * the parent KScrollPage and both buttons by name, records each arrow's starting local position,
 * and hooks the clicks to one-page steps. Refresh shows an arrow only when a page exists in its
 * direction. The two movement helpers swing each arrow back and forth about its recorded origin
 * along the page axis.
 */
using UnityEngine.UI;

namespace Game.UI.UIComponent
{
    using UnityEngine;

    /// <summary>
    /// KScrollPageArrow
    /// </summary>
    internal class KScrollPageArrow : KContainer
    {
        /// <summary>
        /// Copied from the parent KScrollPage in Awake; it decides whether the arrows swing on x or
        /// on y.
        /// </summary>
        private KScrollPage.KScrollPageDirection _pageDirection;

        #region private members

        private KScrollPage _scrollPage;
        private GameObject _arrowPrev;
        private GameObject _arrowNext;

        /// <summary>
        /// Half of the swing: each arrow travels between origin - 7.5 and origin + 7.5 on its axis.
        /// </summary>
        private readonly float offset = 7.5f;
        /// <summary>
        /// Exposed through ArrowSpeed.
        /// </summary>
        private float speed = 30f;
        /// <summary>
        /// These are the layout positions captured in Awake, before any movement, so the swing is
        /// centred on where the arrows were placed.
        /// </summary>
        private Vector3 arrowPrevOrigin;
        private Vector3 arrowNextOrigin;
        /// <summary>
        /// Swing direction flags. Both start false, so the previous arrow first moves toward -x (or
        /// +y) and the next arrow toward +x (or -y).
        /// </summary>
        private bool arrowPrevBack;
        private bool arrowNextBack;

        #endregion

        #region private method

        /// <summary>
        /// Steps one page back, clamped at 0: on page 0 it requests page 0 again instead of -1.
        /// </summary>
        private void OnClickPreviousPageButton()
        {
            if (_scrollPage != null)
                _scrollPage.ChangePage(_scrollPage.Page - 1 >= 0 ? _scrollPage.Page - 1 : _scrollPage.Page);
        }

        /// <summary>
        /// Steps one page forward, clamped at TotalPage - 1: with TotalPage 3 and Page 2, it
        /// requests page 2 again.
        /// </summary>
        private void OnClickNextPageButton()
        {
            if (_scrollPage != null)
                _scrollPage.ChangePage(_scrollPage.Page + 1 < _scrollPage.TotalPage ? _scrollPage.Page + 1 : _scrollPage.Page);
        }

        protected override void Awake()
        {
            base.Awake();
            // The page controller must be the direct parent. Without it, a warning is logged,
            // _pageDirection keeps its default value, and both click handlers do nothing.
            _scrollPage = this.gameObject.transform.parent.GetComponent<KScrollPage>();
            if (_scrollPage != null)
                _pageDirection = _scrollPage.Direction;
            else
                Debugger.LogWarning("缺少KScrollPage组件");

            _arrowPrev = KComponentUtility.FuzzySeachChild(this.gameObject, "Button_arrowPrev");
            _arrowNext = KComponentUtility.FuzzySeachChild(this.gameObject, "Button_arrowNext");
            // A missing arrow only produces a warning, and Refresh skips it.
            if (_arrowPrev != null)
            {
                arrowPrevOrigin = _arrowPrev.transform.localPosition;
                _arrowPrev.GetComponent<Button>().onClick.AddListener(OnClickPreviousPageButton);
            }
            else
            {
                Debugger.LogWarning("Container_arrow中缺少Button_arrowPrev");
            }
            if (_arrowNext != null)
            {
                arrowNextOrigin = _arrowNext.transform.localPosition;
                _arrowNext.GetComponent<Button>().onClick.AddListener(OnClickNextPageButton);
            }
            else
            {
                Debugger.LogWarning("Container_arrow中缺少Button_arrowNext");
            }
        }

        #endregion

        #region public method

        /// <summary>
        /// Page is zero-based. With 3 pages, page 0 hides previous and shows next, and page 2 shows
        /// previous and hides next. A single page hides both.
        /// </summary>
        public void Refresh(int page, int totalPage)
        {
            if (_arrowNext != null)
                _arrowNext.SetActive(page < totalPage - 1);
            if (_arrowPrev != null)
                _arrowPrev.SetActive(page > 0);
        }

        public float ArrowSpeed
        {
            set { speed = value; }
            get { return speed; }
        }

        #endregion

        #region 用于设置箭头的动画

        /// <summary>
        /// Moves the previous arrow by delta per call, ping-ponging between origin - offset and
        /// origin + offset. When a step would pass a bound, the arrow snaps exactly onto the bound
        /// and the flag flips, so overshoot never builds up. For example, at origin + 6 moving
        /// forward with delta 3, the target 9 passes 7.5, so it lands on 7.5 and turns back.
        /// Vertical pages use the same scheme on y, moving up first.
        /// </summary>
        private void SetPreviousArrowMovement(float delta)
        {
            if (_pageDirection == KScrollPage.KScrollPageDirection.LeftToRight)
            {
                if (arrowPrevBack)
                {
                    if (_arrowPrev.transform.localPosition.x + delta >= arrowPrevOrigin.x + offset)
                    {
                        _arrowPrev.transform.localPosition = arrowPrevOrigin + new Vector3(offset, 0);
                        arrowPrevBack = false;
                    }
                    else
                    {
                        _arrowPrev.transform.localPosition += new Vector3(delta, 0);
                    }
                }
                else
                {
                    if (_arrowPrev.transform.localPosition.x - delta <= arrowPrevOrigin.x - offset)
                    {
                        _arrowPrev.transform.localPosition = arrowPrevOrigin - new Vector3(offset, 0);
                        arrowPrevBack = true;
                    }
                    else
                    {
                        _arrowPrev.transform.localPosition -= new Vector3(delta, 0);
                    }
                }
            }
            else if (_pageDirection == KScrollPage.KScrollPageDirection.UpToDown)
            {
                if (arrowPrevBack)
                {
                    if (_arrowPrev.transform.localPosition.y - delta <= arrowPrevOrigin.y - offset)
                    {
                        _arrowPrev.transform.localPosition = arrowPrevOrigin - new Vector3(0, offset);
                        arrowPrevBack = false;
                    }
                    else
                    {
                        _arrowPrev.transform.localPosition -= new Vector3(0, delta);
                    }
                }
                else
                {
                    if (_arrowPrev.transform.localPosition.y + delta >= arrowPrevOrigin.y + offset)
                    {
                        _arrowPrev.transform.localPosition = arrowPrevOrigin + new Vector3(0, offset);
                        arrowPrevBack = true;
                    }
                    else
                    {
                        _arrowPrev.transform.localPosition += new Vector3(0, delta);
                    }

                }
            }

        }

        /// <summary>
        /// 设置右箭头的move
        /// </summary>
        /// <param name="delta"></param>
        private void SetNextArrowMovement(float delta)
        {
            // Mirror of the previous-arrow swing. The first leg goes toward +x on horizontal pages
            // and toward -y on vertical ones, and a true arrowNextBack means heading toward -x or
            // +y.
            if (_pageDirection == KScrollPage.KScrollPageDirection.LeftToRight)
            {
                if (arrowNextBack)
                {
                    if (_arrowNext.transform.localPosition.x  - delta <= arrowNextOrigin.x-offset)
                    {
                        _arrowNext.transform.localPosition = arrowNextOrigin - new Vector3(offset, 0);
                        arrowNextBack = false;
                    }
                    else
                    {
                        _arrowNext.transform.localPosition -= new Vector3(delta, 0);
                    }
                }
                else
                {
                    if (_arrowNext.transform.localPosition.x + delta >= arrowNextOrigin.x + offset)
                    {
                        _arrowNext.transform.localPosition = arrowNextOrigin + new Vector3(offset, 0);
                        arrowNextBack = true;
                    }
                    else
                    {
                        _arrowNext.transform.localPosition += new Vector3(delta, 0);
                    }
                }

            }
            else if (_pageDirection == KScrollPage.KScrollPageDirection.UpToDown)
            {
                if (arrowNextBack)
                {
                    if (_arrowNext.transform.localPosition.y + delta >= arrowNextOrigin.y + offset)
                    {
                        _arrowNext.transform.localPosition = arrowNextOrigin + new Vector3(0, offset);
                        arrowNextBack = false;
                    }
                    else
                    {
                        _arrowNext.transform.localPosition += new Vector3(0, delta);
                    }
                }
                else
                {
                    if (_arrowNext.transform.localPosition.y - delta <= arrowNextOrigin.y - offset)
                    {
                        _arrowNext.transform.localPosition = arrowNextOrigin - new Vector3(0, offset);
                        arrowNextBack = true;
                    }
                    else
                    {
                        _arrowNext.transform.localPosition -= new Vector3(0, delta);
                    }
                }
            }

        }

        #endregion

    }
}
