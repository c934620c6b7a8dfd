/*
 * Tracks a page number that starts at 1, with a fixed max of 2, and mirrors it into a page control
 * panel. The panel's next and previous buttons wrap around at either end. Button clicks, Jump,
 * GoBackToFirst and GoBackToLast call OnRefresh with the new page so the owner can redraw. Setting
 * Current only changes the number.
 */
using System;

namespace Storage {
    public class StoragePagination {
        public UIPageControlPanel pagination;

        private int current = 1;

        public int Current {
            get { return current; }

            // Does not call OnRefresh; a caller that needs a redraw refreshes itself or uses Jump.
            set {
                current = value;
                if (pagination != null) {
                    pagination.CurrentPage = value;
                }
            }
        }

        /// <summary>
        /// No member changes this value, so the pager always has two pages.
        /// </summary>
        private int max = 2;

        public int Max {
            get { return max; }
        }

        public Action<int> OnRefresh = current => {
        };

        public StoragePagination(UIPageControlPanel pagination)
        {
            this.pagination = pagination;
            var btn = pagination.FindChildObject("NextButton");
            UIClickListener.Get(btn).onClick += OnClickNext;

            btn = pagination.FindChildObject("PrevButton");
            UIClickListener.Get(btn).onClick += OnClickPrev;
            pagination.CurrentPage = current;
            pagination.MaxPage     = max;
        }

        public void GoBackToFirst()
        {
            current = 1;
            pagination.CurrentPage = current;
            OnRefresh(current);
        }

        public void GoBackToLast()
        {
            current = max;
            pagination.CurrentPage = current;
            OnRefresh(current);
        }

        public void Jump(int page)
        {
            current = page;
            pagination.CurrentPage = current;
            OnRefresh(current);
        }

        private void OnClickNext(UnityEngine.GameObject go)
        {
            CountUp();
            OnRefresh(current);
        }

        private void CountUp()
        {
            // Next on the last page wraps to page 1.
            if (current < max) {
                current++;
                pagination.CurrentPage = current;
            } else {
                GoBackToFirst();
            }
        }

        private void OnClickPrev(UnityEngine.GameObject go)
        {
            CountDown();
            OnRefresh(current);
        }

        private void CountDown()
        {
            // Prev on page 1 wraps to the last page.
            if (current > 1) {
                current--;
                pagination.CurrentPage = current;
            } else {
                GoBackToLast();
            }
        }
    }
}
