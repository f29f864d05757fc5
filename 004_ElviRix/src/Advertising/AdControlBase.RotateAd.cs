using System;
using System.Threading.Tasks;

namespace ElviRix.Advertising
{
    public abstract partial class AdControlBase
    {
        #region Rotate Ad

        /// <summary>
        /// Initializes index of ad.
        /// </summary>
        internal int AdIndex = -1;

        #region Get Current Ad

        /// <summary>
        /// Gets current ad.
        /// </summary>
        /// <returns>Current ad.</returns>
        internal Ad GetCurrentAd()
        {
            // A missing ad unit, missing list or empty list all give null rather than throwing.
            if (CurrentAdUnit != null
                && CurrentAdUnit.Ads != null
                && CurrentAdUnit.Ads.Count > 0)
            {
                // AdIndex starts at -1, so before the first move this branch returns null, and it
                // does again after removals shrink the list below the index.
                if (AdIndex < 0 || AdIndex >= CurrentAdUnit.Ads.Count)
                {
                    // Should never be executed.
                    return null;
                }
                else
                {
                    // Returns current ad.
                    return CurrentAdUnit.Ads[AdIndex];
                }
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Get Next Ad

        /// <summary>
        /// Gets next ad which should be loaded, without updating index of ad.
        /// </summary>
        /// <returns>The next ad which should be loaded.</returns>
        internal async Task<Ad> GetNextAd()
        {
            // Returns null when there is no ad unit or no ads; it never changes AdIndex.
            if (CurrentAdUnit != null
                && CurrentAdUnit.Ads != null
                && CurrentAdUnit.Ads.Count > 0)
            {
                // Attemps to load next ad index.
                var nextAdIndex = AdIndex + 1;
                // Wraps past the end back to zero; for example, with 3 ads and AdIndex 2, the next
                // index is 0.
                if (nextAdIndex >= CurrentAdUnit.Ads.Count || nextAdIndex < 0)
                {
                    // Starts from the first one again.
                    nextAdIndex = 0;
                }

                var result = await CurrentAdUnit.Ads[nextAdIndex].CheckShowContent();

                // Each ad whose content cannot be shown is removed from the shared list, so this
                // lookahead permanently shrinks the ad unit; AdIndex follows the current ad.
                while (!result)
                {
                    // Removes downloaded ad and reload next ad.
                    CurrentAdUnit.Ads.RemoveAt(nextAdIndex);
                    // An ad removed before the current one moves the current one down a place.
                    if (nextAdIndex < AdIndex)
                    {
                        AdIndex--;
                    }
                    if (CurrentAdUnit.Ads.Count == 0)
                    {
                        // No more ad to show.
                        return null;
                    }

                    // After RemoveAt the following ad slides into nextAdIndex, so the index stays
                    // put unless it fell off the end.
                    if (nextAdIndex >= CurrentAdUnit.Ads.Count)
                    {
                        // Starts from the first one again.
                        nextAdIndex = 0;
                    }

                    result = await CurrentAdUnit.Ads[nextAdIndex].CheckShowContent();
                }

                return CurrentAdUnit.Ads[nextAdIndex];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Preload Next Ad

        /// <summary>
        /// Checks the content of the next ad so that it is ready to be shown, without updating index of ad.
        /// </summary>
        internal async Task PreloadNextAd()
        {
            // Same walk as GetNextAd but returns nothing; its only lasting effect is removing ads
            // that cannot be shown (AdIndex follows the current ad).
            if (CurrentAdUnit != null
                && CurrentAdUnit.Ads != null
                && CurrentAdUnit.Ads.Count > 0)
            {
                // Attemps to load next ad index.
                var nextAdIndex = AdIndex + 1;
                if (nextAdIndex >= CurrentAdUnit.Ads.Count || nextAdIndex < 0)
                {
                    // Starts from the first one again.
                    nextAdIndex = 0;
                }

                var result = await CurrentAdUnit.Ads[nextAdIndex].CheckShowContent();

                while (!result)
                {
                    // Removes downloaded ad and reload next ad.
                    CurrentAdUnit.Ads.RemoveAt(nextAdIndex);
                    if (nextAdIndex < AdIndex)
                    {
                        AdIndex--;
                    }
                    // When every ad has been removed the loop stops silently, leaving the ad
                    // unit's list empty.
                    if (CurrentAdUnit.Ads.Count <= 0)
                    {
                        // No more ad to show.
                        break;
                    }

                    if (nextAdIndex >= CurrentAdUnit.Ads.Count)
                    {
                        // Starts from the first one again.
                        nextAdIndex = 0;
                    }

                    result = await CurrentAdUnit.Ads[nextAdIndex].CheckShowContent();
                }
            }
        }

        #endregion

        #region Move To Next Ad

        /// <summary>
        /// Based on AdUnit's position of ad sequence, updates index of ad and gets next ad which should be loaded.
        /// </summary>
        /// <returns>The next ad which should be loaded.</returns>
        internal async Task<Ad> MoveToNextAd()
        {
            // Unlike GetNextAd, this commits the move by writing AdIndex.
            if (CurrentAdUnit != null
                && CurrentAdUnit.Ads != null
                && CurrentAdUnit.Ads.Count > 0)
            {
                // Attemps to load next ad index.
                AdIndex++;

                // Sets to next ad index sequentailly.
                if (AdIndex < 0 || AdIndex >= CurrentAdUnit.Ads.Count)
                {
                    // Starts from the first one again.
                    AdIndex = 0;
                }

                // AdIndex is already advanced before the check, so on failure it points at the
                // removed slot, which the next ad then fills.
                var result = await CurrentAdUnit.Ads[AdIndex].CheckShowContent();

                while (!result)
                {
                    // Removes downloaded ad and reload next ad.
                    CurrentAdUnit.Ads.RemoveAt(AdIndex);
                    // Returns null with every ad removed; AdIndex is left at its last value.
                    if (CurrentAdUnit.Ads.Count == 0)
                    {
                        // No more ad to show.
                        return null;
                    }

                    // For example, with 3 ads at index 2, removing one leaves 2 ads, so the index
                    // wraps to 0.
                    if (AdIndex >= CurrentAdUnit.Ads.Count)
                    {
                        // Starts from the first one again.
                        AdIndex = 0;
                    }

                    result = await CurrentAdUnit.Ads[AdIndex].CheckShowContent();
                }

                return CurrentAdUnit.Ads[AdIndex];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region Random To Next Ad

        /// <summary>
        /// Randomly updates index of ad and gets next ad which should be loaded.
        /// </summary>
        /// <returns>The next ad which should be loaded.</returns>
        internal async Task<Ad> RandomToNextAd()
        {
            if (CurrentAdUnit != null
                && CurrentAdUnit.Ads != null
                && CurrentAdUnit.Ads.Count > 0)
            {
                // Attemps to load next ad index.
                var random = new Random();
                // Next's upper bound is exclusive, so the index is always in the range 0 to Count
                // minus 1.
                AdIndex = random.Next(0, CurrentAdUnit.Ads.Count);

                var result = await CurrentAdUnit.Ads[AdIndex].CheckShowContent();

                while (!result)
                {
                    // Removes downloaded ad and reload next ad.
                    CurrentAdUnit.Ads.RemoveAt(AdIndex);
                    if (CurrentAdUnit.Ads.Count == 0)
                    {
                        // No more ad to show.
                        return null;
                    }

                    // A new index is drawn from the shrunken list; the same position may be picked
                    // again, now holding a different ad.
                    AdIndex = random.Next(0, CurrentAdUnit.Ads.Count);

                    result = await CurrentAdUnit.Ads[AdIndex].CheckShowContent();
                }

                return CurrentAdUnit.Ads[AdIndex];
            }
            else
            {
                return null;
            }
        }

        #endregion

        #endregion
    }
}
