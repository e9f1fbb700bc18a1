/*
 * Shows a one-based current page and the page total in two child labels that Awake finds by name.
 */
namespace Game.UI.UIComponent
{
    using UnityEngine;
    using UnityEngine.UI;


    /// <summary>
    /// KScrollPanelIndex
    /// </summary>
    internal class KScrollPageIndex : KContainer
    {
        private Text _currentPage;
        private Text _totalPage;

        protected override void Awake()
        {
            base.Awake();
            _currentPage = KComponentUtility.FuzzySeachChild(this.gameObject, "Label_currentPage").GetComponent<Text>();
            _totalPage = KComponentUtility.FuzzySeachChild(this.gameObject, "Label_totalPage").GetComponent<Text>();
        }


        public void Refresh(int page, int totalPage)
        {
            // Only an in-range zero-based index is shown, so page 0 of 5 reads 1 and 5. Anything
            // else, including any page when the total is 0, logs an error and leaves the labels as
            // they were.
            if (0 <= page && page < totalPage)
            {
                _currentPage.text = (page + 1).ToString();
                _totalPage.text = totalPage.ToString();
            }
            else
            {
                Debugger.LogError("ScrollPage的页数发生错误，当前页索引为 {0}，总页数为 {1}", page, totalPage);
            }
        }
    }
}
