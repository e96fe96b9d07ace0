/*
 * Pairs a list of reference-type items with the PagingInfo that goes with it.
 */
using ZenneVio.Infrastructure.Helpers;
using System.Collections.Generic;

namespace ZenneVio.BusinessObjects.ViewModels.Abstract
{
    public interface IListModel<T> where T: class
    {
        IEnumerable<T> List { get; set; }

        PagingInfo PagingInfo { get; set; }
    }
}
