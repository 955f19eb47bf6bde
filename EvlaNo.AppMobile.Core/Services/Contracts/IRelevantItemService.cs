/*
 * Generic contract over the item type for relevant items; only GetRelevantsItems and
 * ToggleRelevantState are not marked Obsolete, so new code should use those two, and the toggle
 * returns a nullable bool.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using EvlaNo.AppMobile.Core.Models;

namespace EvlaNo.AppMobile.Core.Services.Contracts
{
    public interface IRelevantItemService<T>
    {
        [Obsolete]
        Task<bool> AddItemToRelevants(int itemId);

        [Obsolete]
        Task<bool> RemoveItemFromRelevants(int itemId);

        [Obsolete]
        Task<List<int>> GetRelevantsItemIds();

        Task<List<T>> GetRelevantsItems();

        [Obsolete]
        Task<List<T>> UpdateRelevantProperty(List<T> items);

        Task<bool?> ToggleRelevantState(int itemId);
    }
}
