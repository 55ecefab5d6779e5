/*
 * Provides create, read, update and delete operations for shipping label template records in the
 * main database. Each public method opens its own data context from
 * DataConfig.MainDBConnectionString and disposes it before returning, so no state is shared
 * between calls. Insert and Update first pass the record through ValidData, which rewrites its
 * string fields through DataUtils.EnsureLength. Records returned by Get and GetAll come from a
 * context that is already disposed by the time the caller receives them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace ZALTALIO.DataAccess
{
    /// <summary>
    /// 物流单模板
    /// </summary>
    public class ShippingLabelTemplate
    {
        /// <summary>
        /// 验证数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidData(ShippingLabelTemplateInfo oShippingLabelTemplateInfo)
        {
            // Each string field is replaced by the result of DataUtils.EnsureLength with its own
            // limit: Name and PostOfficePermissionNumber 64, ReturnAddress 512, TypeName 256. The
            // results are written back into the caller's object, so the caller sees the adjusted
            // values after Insert or Update.
            oShippingLabelTemplateInfo.Name = DataUtils.EnsureLength(oShippingLabelTemplateInfo.Name, 64);
            oShippingLabelTemplateInfo.ReturnAddress = DataUtils.EnsureLength(oShippingLabelTemplateInfo.ReturnAddress, 512);
            oShippingLabelTemplateInfo.TypeName = DataUtils.EnsureLength(oShippingLabelTemplateInfo.TypeName, 256);
            oShippingLabelTemplateInfo.PostOfficePermissionNumber = DataUtils.EnsureLength(oShippingLabelTemplateInfo.PostOfficePermissionNumber, 64);
        }

        /// <summary>
        /// 更新
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Update(ShippingLabelTemplateInfo oShippingLabelTemplateInfo)
        {
            // Runs before any database work, so the values copied onto the stored row below are
            // the adjusted ones.
            ValidData(oShippingLabelTemplateInfo);
            
            // The finally block disposes this context on every path: the return after saving, the
            // fall-through when no row matches, and any exception.
            ZALTALIODataContext context=new ZALTALIODataContext(DataConfig.MainDBConnectionString);
            try
            {
                // FirstOrDefault changes only the first match if several rows share the
                // TemplateID. If nothing matches, the method skips to return false without saving.
                ShippingLabelTemplateInfo currOShippingLabelTemplateInfo = context.ShippingLabelTemplateInfos.Where(s => s.TemplateID == oShippingLabelTemplateInfo.TemplateID).FirstOrDefault();

                if (currOShippingLabelTemplateInfo != null)
                {
                    // Every column is copied from the argument onto the tracked row, so a field
                    // left at its default in the argument overwrites the stored value. This first
                    // assignment writes back the same TemplateID the row was matched on.
                    currOShippingLabelTemplateInfo.TemplateID = oShippingLabelTemplateInfo.TemplateID;
                    currOShippingLabelTemplateInfo.Name = oShippingLabelTemplateInfo.Name;
                    currOShippingLabelTemplateInfo.LabelHeight = oShippingLabelTemplateInfo.LabelHeight;
                    currOShippingLabelTemplateInfo.LabelWidth = oShippingLabelTemplateInfo.LabelWidth;
                    currOShippingLabelTemplateInfo.MarginBottom = oShippingLabelTemplateInfo.MarginBottom;
                    currOShippingLabelTemplateInfo.MarginLeft = oShippingLabelTemplateInfo.MarginLeft;
                    currOShippingLabelTemplateInfo.MarginRight = oShippingLabelTemplateInfo.MarginRight;
                    currOShippingLabelTemplateInfo.MarginTop = oShippingLabelTemplateInfo.MarginTop;
                    currOShippingLabelTemplateInfo.PrinterType = oShippingLabelTemplateInfo.PrinterType;
                    currOShippingLabelTemplateInfo.ShowItemID = oShippingLabelTemplateInfo.ShowItemID;
                    currOShippingLabelTemplateInfo.ShowItemTitle = oShippingLabelTemplateInfo.ShowItemTitle;
                    currOShippingLabelTemplateInfo.ShowLocalizedCountryName = oShippingLabelTemplateInfo.ShowLocalizedCountryName;
                    currOShippingLabelTemplateInfo.ReturnAddress = oShippingLabelTemplateInfo.ReturnAddress;
                    currOShippingLabelTemplateInfo.TypeName = oShippingLabelTemplateInfo.TypeName;
                    currOShippingLabelTemplateInfo.IsCopy = oShippingLabelTemplateInfo.IsCopy;
                    currOShippingLabelTemplateInfo.PostOfficePermissionNumber = oShippingLabelTemplateInfo.PostOfficePermissionNumber;
                    currOShippingLabelTemplateInfo.ShowBarcode = oShippingLabelTemplateInfo.ShowBarcode;
                    currOShippingLabelTemplateInfo.ShowOrderCode = oShippingLabelTemplateInfo.ShowOrderCode;
                    currOShippingLabelTemplateInfo.ShowRemark = oShippingLabelTemplateInfo.ShowRemark;
                    currOShippingLabelTemplateInfo.ShowBorder = oShippingLabelTemplateInfo.ShowBorder;
                    currOShippingLabelTemplateInfo.ShowEmail = oShippingLabelTemplateInfo.ShowEmail;
                    currOShippingLabelTemplateInfo.PageHeight = oShippingLabelTemplateInfo.PageHeight;
                    currOShippingLabelTemplateInfo.PageWidth = oShippingLabelTemplateInfo.PageWidth;

                    // These font sizes, index flags and the Xaml text are copied in the same way.
                    // A new column added to the record must also be added to this list, or Update
                    // will leave it unchanged.
                    currOShippingLabelTemplateInfo.ShowSKUIndex = oShippingLabelTemplateInfo.ShowSKUIndex;
                    currOShippingLabelTemplateInfo.ShowShippingName = oShippingLabelTemplateInfo.ShowShippingName;
                    currOShippingLabelTemplateInfo.ShowLabelIndex = oShippingLabelTemplateInfo.ShowLabelIndex;
                    currOShippingLabelTemplateInfo.AddressFontSize = oShippingLabelTemplateInfo.AddressFontSize;
                    currOShippingLabelTemplateInfo.SKUFontSize = oShippingLabelTemplateInfo.SKUFontSize;
                    currOShippingLabelTemplateInfo.CountryFontSize = oShippingLabelTemplateInfo.CountryFontSize;
                    currOShippingLabelTemplateInfo.Xaml = oShippingLabelTemplateInfo.Xaml;

                    // Writes all the property changes made above in one call. The method returns
                    // true only after this call completes without throwing.
                    context.SaveChanges();
                    return true;
                    
                }
            }
            finally
            {
                context.Dispose();
            }


            // Reached only when no stored row has the given TemplateID.
            return false;
        }



        /// <summary>
        /// 读取所有的
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<ShippingLabelTemplateInfo> GetAll()
        {
            using (ZALTALIODataContext context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                // Results are ordered by Name. ToList runs the query while the context is still
                // open and returns an empty list if the table has no rows.
                return context.ShippingLabelTemplateInfos.OrderBy(s=>s.Name).ToList();
            }
        }


        /// <summary>
        /// 读取
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ShippingLabelTemplateInfo Get(int templateID)
        {
            ZALTALIODataContext context=new ZALTALIODataContext(DataConfig.MainDBConnectionString);
            try
            {
                // SingleOrDefault returns null when no row matches and throws when more than one
                // does. The context is disposed in either case.
                return context.ShippingLabelTemplateInfos.Where(s => s.TemplateID == templateID).SingleOrDefault();
            }
            finally
            {
                context.Dispose();
            }
        }


        /// <summary>
        /// 删除
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Delete(int templateID)
        {
            ZALTALIODataContext context=new ZALTALIODataContext(DataConfig.MainDBConnectionString);
            try
            {
                // Uses the same single-match rule as Get. A missing template means nothing is
                // deleted and no error is raised.
                ShippingLabelTemplateInfo currOShippingLabelTemplateInfo = context.ShippingLabelTemplateInfos.Where(s => s.TemplateID == templateID).SingleOrDefault();
                if (currOShippingLabelTemplateInfo != null)
                {
                    // DeleteObject only marks the row for removal. The delete reaches the database
                    // when SaveChanges runs on the next line.
                    context.ShippingLabelTemplateInfos.DeleteObject(currOShippingLabelTemplateInfo);
                    context.SaveChanges();
                }
            }
            finally
            {
                context.Dispose();
            }
        }


        /// <summary>
        /// 插入
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Insert(ShippingLabelTemplateInfo oShippingLabelTemplateInfo)
        {
            // The caller's object is adjusted and then added as a new row. Its other fields are
            // stored exactly as given.
            ValidData(oShippingLabelTemplateInfo);
            using (ZALTALIODataContext context = new ZALTALIODataContext(DataConfig.MainDBConnectionString))
            {
                context.ShippingLabelTemplateInfos.AddObject(oShippingLabelTemplateInfo);
                context.SaveChanges();
                // TemplateID is read from the same object after SaveChanges has run, and that
                // value is what the caller receives.
                return oShippingLabelTemplateInfo.TemplateID;
            }
        }
    }
}
