/*
 * Fills WinForms controls with a record picked through one of the DAL view classes. Each lookup
 * method creates a fresh view object, calls RefreshView (or RefreshViewByWh, or RefreshView with a
 * filter string) and branches on its boolean result. The text-box methods copy a name or a number
 * into Text and the record's HItemID, as a string, into Tag, so the chosen ID travels with the
 * control. The grid methods take the ID from oModel, look the record up again with GetInfoByID,
 * and write ID, number and name into row i of the grid at the column indexes the caller passes.
 * When a step returns false the targets are cleared, and "0" marks "no ID" in grid cells and in
 * the Tags that get reset.
 */
using System.Windows.Forms;
using DAL;

namespace BLL
{
    /// <summary>
    /// Static-only helper with no fields, so nothing carries over from one call to the next; the
    /// caller supplies every control, row index and column index to be filled.
    /// </summary>
    public class ClsBaseSelect
    {
        #region 获得单行文本框内的信息
        /// <summary>
        /// Picks a material type through its view and shows the name, keeping the ID only in
        /// txt.Tag. When RefreshView returns false just Text is emptied, so an ID left in Tag by an
        /// earlier pick survives beside the blank text.
        /// </summary>
        public static void SetTextByMaterType(TextBox txt)
        {
            DAL.ClsGy_MaterType_View omodel = new DAL.ClsGy_MaterType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                // The ID is stored as text through ToString, e.g. an HItemID of 42 leaves Tag
                // holding "42", so code that reads Tag back gets a string and has to convert it.
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Employee pick limited to one group. The filter is the literal "and HGroupID=" followed
        /// by the number, so a group of 7 sends "and HGroupID=7"; SetGridByEmp_Group builds the
        /// same text. A group of 0 is not special-cased and goes through as "and HGroupID=0".
        /// </summary>
        public static void SetTextByEmp_Group(TextBox txt,long HGroupID)
        {
            DAL.ClsGy_Employee_View omodel = new DAL.ClsGy_Employee_View();
            if (omodel.RefreshView("and HGroupID=" + HGroupID))
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Virtual warehouse pick: name to Text, ID to Tag. SetGridByVirtualWarehouse covers the
        /// same view for grid rows and adds the number and a reload by ID, neither of which happens
        /// here.
        /// </summary>
        public static void SetTextByVirtualWarehouse(TextBox txt)
        {
            DAL.ClsGy_VirtualWarehouse_View omodel = new DAL.ClsGy_VirtualWarehouse_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// VirtualStockClass pick with the plain pattern; no other method in this class reads this
        /// view, and on a false RefreshView the old Tag value stays next to an emptied Text.
        /// </summary>
        public static void SetTextByVirtualStockClass(TextBox txt)
        {
            DAL.ClsGy_VirtualStockClass_View omodel = new DAL.ClsGy_VirtualStockClass_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Check tool pick through the file-main view. The name and ID come straight from oModel,
        /// the same object SetGridByCheckTools reads its cells from.
        /// </summary>
        public static void SetTextByCheckTools(TextBox txt)
        {
            DAL.ClsGy_CheckToolsFileMain_View omodel = new DAL.ClsGy_CheckToolsFileMain_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ConveyComp pick. Only the name is displayed and the number is not fetched, so the ID
        /// string in Tag is the one thing that identifies the chosen record.
        /// </summary>
        public static void SetTextByConveyComp(TextBox txt)
        {
            DAL.ClsGy_ConveyComp_View omodel = new DAL.ClsGy_ConveyComp_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ArchivesArk pick with the single-lookup pattern: the result of RefreshView alone decides
        /// between filling and blanking txt, and no GetInfoByID reload follows.
        /// </summary>
        public static void SetTextByArchivesArk(TextBox txt)
        {
            DAL.ClsGy_ArchivesArk_View omodel = new DAL.ClsGy_ArchivesArk_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ArchivesFloor pick; like ArchivesArk it has no grid version here, and a false result
        /// blanks the text while Tag keeps whatever it held.
        /// </summary>
        public static void SetTextByArchivesFloor(TextBox txt)
        {
            DAL.ClsGy_ArchivesFloor_View omodel = new DAL.ClsGy_ArchivesFloor_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// AreaSet pick. Unlike the other single-box pickers it reads the omodel member of the view
        /// rather than oModel, and it makes no GetInfoByID call first, so the values shown are
        /// whatever RefreshView leaves in omodel.
        /// </summary>
        public static void SetTextByAreaSet(TextBox txt)
        {
            DAL.ClsGy_AreaSet_View omodel = new DAL.ClsGy_AreaSet_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.omodel.HName;
                txt.Tag = omodel.omodel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// BadReason pick for a single box. SetGridByBadReason does the same lookup for a grid row
        /// and also writes HNumber; this version shows only HName.
        /// </summary>
        public static void SetTextByBadReason(TextBox txt)
        {
            DAL.ClsGy_BadReason_View omodel = new DAL.ClsGy_BadReason_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Bank pick. Tag receives HItemID.ToString() on success whatever the ID is, so a record
        /// with ID 0 would give Tag "0", the same text other methods here use to mean no record.
        /// </summary>
        public static void SetTextByBank(TextBox txt)
        {
            DAL.ClsGy_Bank_View omodel = new DAL.ClsGy_Bank_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Car pick; pairs with SetGridByCar, which adds the number column and reloads the record
        /// by ID before writing.
        /// </summary>
        public static void SetTextByCar(TextBox txt)
        {
            DAL.ClsGy_Car_View omodel = new DAL.ClsGy_Car_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// ClassTimePrjGroup pick; nothing else in the class uses this view, and a false
        /// RefreshView blanks Text only.
        /// </summary>
        public static void SetTextByClassTimePrjGroup(TextBox txt)
        {
            DAL.ClsGy_ClassTimePrjGroup_View omodel = new DAL.ClsGy_ClassTimePrjGroup_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ComKind pick. ComKind, ComScope, ComSort and ComType are four separate views filled by
        /// four copies of the same steps, so a change to the pattern has to be repeated in each
        /// copy.
        /// </summary>
        public static void SetTextByComKind(TextBox txt)
        {
            DAL.ClsGy_ComKind_View omodel = new DAL.ClsGy_ComKind_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ComScope pick; same steps as ComKind against its own view, name to Text and the ID
        /// string to Tag.
        /// </summary>
        public static void SetTextByComScope(TextBox txt)
        {
            DAL.ClsGy_ComScope_View omodel = new DAL.ClsGy_ComScope_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ComSort pick. Text holds only the name, so the Tag string is the one place the chosen
        /// record's ID is kept on the control.
        /// </summary>
        public static void SetTextByComSort(TextBox txt)
        {
            DAL.ClsGy_ComSort_View omodel = new DAL.ClsGy_ComSort_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ComType pick, last of the four Com views; on a false result the box shows nothing but
        /// its Tag is not reset.
        /// </summary>
        public static void SetTextByComType(TextBox txt)
        {
            DAL.ClsGy_ComType_View omodel = new DAL.ClsGy_ComType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ConkReason pick. The grid form SetGridByConkReason reloads the record by ID and writes
        /// number and name; here the name is taken from oModel right after the pick.
        /// </summary>
        public static void SetTextByConkReason(TextBox txt)
        {
            DAL.ClsGy_ConkReason_View omodel = new DAL.ClsGy_ConkReason_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ConkType pick with the single-lookup pattern; SetGridByConkType is the row version of
        /// the same view.
        /// </summary>
        public static void SetTextByConkType(TextBox txt)
        {
            DAL.ClsGy_ConkType_View omodel = new DAL.ClsGy_ConkType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// CostCenter pick: name to Text and ID to Tag, with only Text cleared when RefreshView
        /// returns false.
        /// </summary>
        public static void SetTextByCostCenter(TextBox txt)
        {
            DAL.ClsGy_CostCenter_View omodel = new DAL.ClsGy_CostCenter_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Currency pick that also fills an exchange-rate box. RefreshView supplies an ID in
        /// oModel, then GetInfoByID reloads that ID so omodel can supply HExchangeRate alongside
        /// name and ID; the rate reaches txtHRate through ToString.
        /// </summary>
        public static void SetTextByCur(TextBox txt, TextBox txtHRate)
        {
            DAL.ClsGy_Currency_View omodel = new DAL.ClsGy_Currency_View();
            if (omodel.RefreshView())
            {
                // If the pick succeeds but the reload by ID returns false, neither box is written
                // at all, so txt, its Tag and txtHRate all keep their earlier contents.
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    txt.Text = omodel.omodel.HName;
                    txt.Tag = omodel.omodel.HItemID.ToString();
                    txtHRate.Text = omodel.omodel.HExchangeRate.ToString();
                }
            }
            else
            {
                // A false pick empties the name and sets the rate text to "1", so on this path the
                // rate box is left holding 1 rather than blank; txt.Tag is not reset.
                txt.Text = "";
                txtHRate.Text = "1";
            }
        }
        /// <summary>
        /// Currency pick that shows HNumber instead of the name. The bool argument only makes the
        /// compiler choose this overload over the rate one; the body shows the number whatever
        /// value is passed.
        /// </summary>
        public static void SetTextByCur(TextBox txt, bool backNumber)
        {
            DAL.ClsGy_Currency_View omodel = new DAL.ClsGy_Currency_View();
            if (omodel.RefreshView())
            {
                // As in the rate overload, a reload that returns false after a good pick leaves
                // txt and its Tag unchanged.
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    txt.Text = omodel.omodel.HNumber;
                    txt.Tag = omodel.omodel.HItemID.ToString();
                }
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Customer pick shown by name. SetGridByCustomer is the grid form and also fills the
        /// customer number.
        /// </summary>
        public static void SetTextByCus(TextBox txt)
        {
            DAL.ClsGy_Customer_View omodel = new DAL.ClsGy_Customer_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// CusType pick with the plain pattern; Tag is left as it was when the pick returns false.
        /// </summary>
        public static void SetTextByCusType(TextBox txt)
        {
            DAL.ClsGy_CusType_View omodel = new DAL.ClsGy_CusType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Department pick shown by name; the overload that follows, with a bool, shows the number
        /// instead.
        /// </summary>
        public static void SetTextByDept(TextBox txt)
        {
            DAL.ClsGy_Department_View omodel = new DAL.ClsGy_Department_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Department pick that shows HNumber. Unlike the currency number overload it reads oModel
        /// right after RefreshView with no GetInfoByID reload, and the bool only selects the
        /// overload; its value is never read.
        /// </summary>
        public static void SetTextByDept(TextBox txt, bool backNumber)
        {
            DAL.ClsGy_Department_View omodel = new DAL.ClsGy_Department_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HNumber;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Dorm pick; SetGridByDorm does the same lookup for a grid row and adds the number.
        /// </summary>
        public static void SetTextByDorm(TextBox txt)
        {
            DAL.ClsGy_Dorm_View omodel = new DAL.ClsGy_Dorm_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// DuSubsidyItem pick; the grid form SetGridByDuSubsidyItem writes the number as well as
        /// the name.
        /// </summary>
        public static void SetTextByDuSubsidyItem(TextBox txt)
        {
            DAL.ClsGy_DuSubsidyItem_View omodel = new DAL.ClsGy_DuSubsidyItem_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Duty pick. The ID string in Tag, e.g. "3" for HItemID 3, identifies the duty, while Text
        /// carries only the name.
        /// </summary>
        public static void SetTextByDuty(TextBox txt)
        {
            DAL.ClsGy_Duty_View omodel = new DAL.ClsGy_Duty_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Employee pick without a group filter; SetTextByEmp_Group is the filtered form and both
        /// read the same employee view.
        /// </summary>
        public static void SetTextByEmp(TextBox txt)
        {
            DAL.ClsGy_Employee_View omodel = new DAL.ClsGy_Employee_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Two-box employee pick: txt gets the number with the ID in its Tag, txtName gets the
        /// name. Both text boxes are written on every path, so neither argument may be null; on a
        /// false result both are blanked while txt.Tag keeps its previous value.
        /// </summary>
        public static void SetTextByEmp(TextBox txt, TextBox txtName)
        {
            DAL.ClsGy_Employee_View omodel = new DAL.ClsGy_Employee_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HNumber;
                txt.Tag = omodel.oModel.HItemID.ToString();
                txtName.Text = omodel.oModel.HName;
            }
            else
            {
                txt.Text = "";
                txtName.Text = "";
            }
        }
        /// <summary>
        /// Energy pick; single lookup with no reload by ID, pairs with SetGridByEnergy.
        /// </summary>
        public static void SetTextByEnergy(TextBox txt)
        {
            DAL.ClsGy_Energy_View omodel = new DAL.ClsGy_Energy_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// EquipMent pick; no grid counterpart exists in this class.
        /// </summary>
        public static void SetTextByEquipMent(TextBox txt)
        {
            DAL.ClsGy_EquipMent_View omodel = new DAL.ClsGy_EquipMent_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ErrType pick; SetGridByErrType is the row version and also writes the number.
        /// </summary>
        public static void SetTextByErrType(TextBox txt)
        {
            DAL.ClsGy_ErrType_View omodel = new DAL.ClsGy_ErrType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// EvaluateStatus pick: name to Text and the ID string to Tag, Text only cleared on a false
        /// result.
        /// </summary>
        public static void SetTextByEvaluateStatus(TextBox txt)
        {
            DAL.ClsGy_EvaluateStatus_View omodel = new DAL.ClsGy_EvaluateStatus_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ExpenseStatus pick following the same single-lookup steps as the status pickers around
        /// it.
        /// </summary>
        public static void SetTextByExpenseStatus(TextBox txt)
        {
            DAL.ClsGy_ExpenseStatus_View omodel = new DAL.ClsGy_ExpenseStatus_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Factory pick; on a false RefreshView only the visible text is cleared, not the Tag.
        /// </summary>
        public static void SetTextByFactory(TextBox txt)
        {
            DAL.ClsGy_Factory_View omodel = new DAL.ClsGy_Factory_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Group pick shown by name in one box; the overload below splits number and name over two
        /// boxes.
        /// </summary>
        public static void SetTextByGroup(TextBox txt)
        {
            DAL.ClsGy_Group_View omodel = new DAL.ClsGy_Group_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Group pick over two boxes, laid out like the two-box SetTextByEmp: number and ID go to
        /// txt, name to txtName, and both texts are emptied on a false result while txt.Tag is
        /// kept.
        /// </summary>
        public static void SetTextByGroup(TextBox txt, TextBox txtName)
        {
            DAL.ClsGy_Group_View omodel = new DAL.ClsGy_Group_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HNumber;
                txt.Tag = omodel.oModel.HItemID.ToString();
                txtName.Text = omodel.oModel.HName;
            }
            else
            {
                txt.Text = "";
                txtName.Text = "";
            }
        }
        /// <summary>
        /// Holiday pick; pairs with SetGridByHoliday for grid rows.
        /// </summary>
        public static void SetTextByHoliday(TextBox txt)
        {
            DAL.ClsGy_Holiday_View omodel = new DAL.ClsGy_Holiday_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Maintain pick with the single-lookup pattern.
        /// </summary>
        public static void SetTextByMaintain(TextBox txt)
        {
            DAL.ClsGy_Maintain_View omodel = new DAL.ClsGy_Maintain_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// MateNumRelation pick; the name comes from oModel with no second lookup.
        /// </summary>
        public static void SetTextByMateNumRelation(TextBox txt)
        {
            DAL.ClsGy_MateNumRelation_View omodel = new DAL.ClsGy_MateNumRelation_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Material pick that fills four boxes. It runs three lookups in a chain: RefreshView picks
        /// a material, GetInfoByID reloads it by that ID into omodel, and a separate unit view
        /// loads the material's unit by HUnitID. Each failure point has its own clearing rule, so
        /// the boxes are never left half from one material and half from another.
        /// </summary>
        public static void SetTextByMaterial(TextBox txtNumber, TextBox txtName, TextBox txtModel,TextBox txtUnit)
        {
            DAL.ClsGy_Material_View omodel = new DAL.ClsGy_Material_View();
            // The unit view is built up front but only queried when both material steps succeed.
            DAL.ClsGy_Unit_View oUnit=new DAL.ClsGy_Unit_View();
            if (omodel.RefreshView())
            {
                // The pick supplies just an ID; the reload by that ID fills omodel, and number,
                // name, model and unit ID are all read from omodel afterwards.
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    txtNumber.Text = omodel.omodel.HNumber;
                    txtNumber.Tag = omodel.omodel.HItemID.ToString();
                    txtName.Text = omodel.omodel.HName;
                    txtModel.Text = omodel.omodel.HModel;
                    // Unit lookup chained on the material's HUnitID, e.g. a material whose HUnitID
                    // is 3 leads to oUnit.GetInfoByID(3); the unit's name and ID go to txtUnit.
                    if (oUnit.GetInfoByID(omodel.omodel.HUnitID))
                    {
                        txtUnit.Text = oUnit.omodel.HName;
                        txtUnit.Tag = oUnit.omodel.HItemID.ToString();
                    }
                    else
                    {
                        // A unit that cannot be loaded clears only the unit box and sets its Tag
                        // to "0"; the material number, name and model already written stay.
                        txtUnit.Text = "";
                        txtUnit.Tag = "0";
                    }
                }
                else
                {
                    // Reload failure clears every box and puts "0" in the two Tags that carry IDs;
                    // txtName and txtModel have no Tag written.
                    txtNumber.Text = "";
                    txtNumber.Tag = "0";
                    txtName.Text = "";
                    txtModel.Text = "";
                    txtUnit.Text = "";
                    txtUnit.Tag = "0";
                }
            }
            else
            {
                // A false RefreshView ends in the same cleared state as a failed reload, so
                // callers see one result for both.
                txtNumber.Text = "";
                txtNumber.Tag = "0";
                txtName.Text = "";
                txtModel.Text = "";
                txtUnit.Text = "";
                txtUnit.Tag = "0";
            }
        }
        /// <summary>
        /// Number-only material pick using the same pick-then-reload steps. Both failure paths set
        /// Tag to "0" as well as emptying Text, unlike the single-view name pickers that leave Tag
        /// alone.
        /// </summary>
        public static void SetTextByMaterial(TextBox txtNumber)
        {
            DAL.ClsGy_Material_View omodel = new DAL.ClsGy_Material_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    txtNumber.Text = omodel.omodel.HNumber;
                    txtNumber.Tag = omodel.omodel.HItemID.ToString();
                }
                else
                {
                    txtNumber.Text = "";
                    txtNumber.Tag = "0";
                }
            }
            else
            {
                txtNumber.Text = "";
                txtNumber.Tag = "0";
            }
        }
        /// <summary>
        /// MaterTrait pick; pairs with SetGridByMaterTrait.
        /// </summary>
        public static void SetTextByMaterTrait(TextBox txt)
        {
            DAL.ClsGy_MaterTrait_View omodel = new DAL.ClsGy_MaterTrait_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Model pick; name to Text, ID to Tag, single lookup.
        /// </summary>
        public static void SetTextByModel(TextBox txt)
        {
            DAL.ClsGy_Model_View omodel = new DAL.ClsGy_Model_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// OrderLev pick; the grid form SetGridByOrderLev writes the number too.
        /// </summary>
        public static void SetTextByOrderLev(TextBox txt)
        {
            DAL.ClsGy_OrderLev_View omodel = new DAL.ClsGy_OrderLev_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// PaperSort pick with the plain pattern; Text is blanked and Tag kept when RefreshView
        /// returns false.
        /// </summary>
        public static void SetTextByPaperSort(TextBox txt)
        {
            DAL.ClsGy_PaperSort_View omodel = new DAL.ClsGy_PaperSort_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        public static void SetTextByPlanShifts(TextBox txt)
        {
        }
        /// <summary>
        /// Port pick; pairs with SetGridByPort.
        /// </summary>
        public static void SetTextByPort(TextBox txt)
        {
            DAL.ClsGy_Port_View omodel = new DAL.ClsGy_Port_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Post pick; shows the name and keeps the ID string in Tag.
        /// </summary>
        public static void SetTextByPost(TextBox txt)
        {
            DAL.ClsGy_Post_View omodel = new DAL.ClsGy_Post_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// PoStockStyle pick; no grid version of this view exists in the class.
        /// </summary>
        public static void SetTextByPoStockStyle(TextBox txt)
        {
            DAL.ClsGy_PoStockStyle_View omodel = new DAL.ClsGy_PoStockStyle_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ProcComm pick; SetGridByProcComm is the row version.
        /// </summary>
        public static void SetTextByProcComm(TextBox txt)
        {
            DAL.ClsGy_ProcComm_View omodel = new DAL.ClsGy_ProcComm_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Process pick. Its grid form is named SetGridByProc, not SetGridByProcess, though both
        /// use ClsGy_Process_View.
        /// </summary>
        public static void SetTextByProcess(TextBox txt)
        {
            DAL.ClsGy_Process_View omodel = new DAL.ClsGy_Process_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ProcMul pick with the single-lookup pattern.
        /// </summary>
        public static void SetTextByProcMul(TextBox txt)
        {
            DAL.ClsGy_ProcMul_View omodel = new DAL.ClsGy_ProcMul_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ProcPriceRela pick; the Group variant below uses a different view and is not a filtered
        /// form of this one.
        /// </summary>
        public static void SetTextByProcPriceRela(TextBox txt)
        {
            DAL.ClsGy_ProcPriceRela_View omodel = new DAL.ClsGy_ProcPriceRela_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ProcPriceRelaGroup pick against its own view; name to Text, ID to Tag.
        /// </summary>
        public static void SetTextByProcPriceRelaGroup(TextBox txt)
        {
            DAL.ClsGy_ProcPriceRelaGroup_View omodel = new DAL.ClsGy_ProcPriceRelaGroup_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ProdType pick; pairs with SetGridByProdType.
        /// </summary>
        public static void SetTextByProdType(TextBox txt)
        {
            DAL.ClsGy_ProdType_View omodel = new DAL.ClsGy_ProdType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ProductSpec pick; only the name is shown, the ID sits in Tag.
        /// </summary>
        public static void SetTextByProductSpec(TextBox txt)
        {
            DAL.ClsGy_ProductSpec_View omodel = new DAL.ClsGy_ProductSpec_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Project pick; Text is emptied and Tag kept on a false result.
        /// </summary>
        public static void SetTextByProject(TextBox txt)
        {
            DAL.ClsGy_Project_View omodel = new DAL.ClsGy_Project_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Property pick; the PropertyType picker below reads a separate view.
        /// </summary>
        public static void SetTextByProperty(TextBox txt)
        {
            DAL.ClsGy_Property_View omodel = new DAL.ClsGy_Property_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// PropertyType pick; pairs with SetGridByPropertyType.
        /// </summary>
        public static void SetTextByPropertyType(TextBox txt)
        {
            DAL.ClsGy_PropertyType_View omodel = new DAL.ClsGy_PropertyType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Repair pick; single lookup, no reload by ID.
        /// </summary>
        public static void SetTextByRepair(TextBox txt)
        {
            DAL.ClsGy_Repair_View omodel = new DAL.ClsGy_Repair_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// RepairCheck pick; pairs with SetGridByRepairCheck.
        /// </summary>
        public static void SetTextByRepairCheck(TextBox txt)
        {
            DAL.ClsGy_RepairCheck_View omodel = new DAL.ClsGy_RepairCheck_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// RepairType pick following the plain pattern.
        /// </summary>
        public static void SetTextByRepairType(TextBox txt)
        {
            DAL.ClsGy_RepairType_View omodel = new DAL.ClsGy_RepairType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// RoutingGroup pick; the grid version is SetGridByRoutingGroup.
        /// </summary>
        public static void SetTextByRoutingGroup(TextBox txt)
        {
            DAL.ClsGy_RoutingGroup_View omodel = new DAL.ClsGy_RoutingGroup_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Safety pick; name to Text and ID string to Tag.
        /// </summary>
        public static void SetTextBySafety(TextBox txt)
        {
            DAL.ClsGy_Safety_View omodel = new DAL.ClsGy_Safety_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// ScrapReason pick; pairs with SetGridByScrapReason.
        /// </summary>
        public static void SetTextByScrapReason(TextBox txt)
        {
            DAL.ClsGy_ScrapReason_View omodel = new DAL.ClsGy_ScrapReason_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// SecType pick with the single-lookup pattern.
        /// </summary>
        public static void SetTextBySecType(TextBox txt)
        {
            DAL.ClsGy_SecType_View omodel = new DAL.ClsGy_SecType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// SellStyle pick; SetGridBySellStyle adds the number for grid rows.
        /// </summary>
        public static void SetTextBySellStyle(TextBox txt)
        {
            DAL.ClsGy_SellStyle_View omodel = new DAL.ClsGy_SellStyle_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// SettleStyle pick; on a false result only Text is cleared.
        /// </summary>
        public static void SetTextBySettleStyle(TextBox txt)
        {
            DAL.ClsGy_SettleStyle_View omodel = new DAL.ClsGy_SettleStyle_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Shifts pick; pairs with SetGridByShifts.
        /// </summary>
        public static void SetTextByShifts(TextBox txt)
        {
            DAL.ClsGy_Shifts_View omodel = new DAL.ClsGy_Shifts_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Source pick; name to Text, ID to Tag.
        /// </summary>
        public static void SetTextBySource(TextBox txt)
        {
            DAL.ClsGy_Source_View omodel = new DAL.ClsGy_Source_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        

        /// <summary>
        /// StockInStyle pick; neither it nor StockOutStyle has a grid version here.
        /// </summary>
        public static void SetTextByStockInStyle(TextBox txt)
        {
            DAL.ClsGy_StockInStyle_View omodel = new DAL.ClsGy_StockInStyle_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// StockOutStyle pick against its own view, same steps as StockInStyle.
        /// </summary>
        public static void SetTextByStockOutStyle(TextBox txt)
        {
            DAL.ClsGy_StockOutStyle_View omodel = new DAL.ClsGy_StockOutStyle_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// StockPlace pick over the whole view with no warehouse filter; the warehouse-limited
        /// lookup exists only in the grid methods SetGridByStockPlaceByWh.
        /// </summary>
        public static void SetTextByStockPlace(TextBox txt)
        {
            DAL.ClsGy_StockPlace_View omodel = new DAL.ClsGy_StockPlace_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// StockPlaceGroup pick; the group ID it stores in Tag is the same kind of ID the second
        /// SetGridByStockPlaceByWh overload reads from HSPGroupID.
        /// </summary>
        public static void SetTextByStockPlaceGroup(TextBox txt)
        {
            DAL.ClsGy_StockPlaceGroup_View omodel = new DAL.ClsGy_StockPlaceGroup_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Supplier pick shown by name; the bool overload below shows the number instead.
        /// </summary>
        public static void SetTextBySupplier(TextBox txt)
        {
            DAL.ClsGy_Supplier_View omodel = new DAL.ClsGy_Supplier_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Supplier pick that shows HNumber straight from oModel without a reload; the bool value
        /// itself is not read, it only selects this overload.
        /// </summary>
        public static void SetTextBySupplier(TextBox txt, bool backNumber)
        {
            DAL.ClsGy_Supplier_View omodel = new DAL.ClsGy_Supplier_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HNumber;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// SupSort pick with the plain pattern.
        /// </summary>
        public static void SetTextBySupSort(TextBox txt)
        {
            DAL.ClsGy_SupSort_View omodel = new DAL.ClsGy_SupSort_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// SupStatus pick; no grid version of this view is in the class.
        /// </summary>
        public static void SetTextBySupStatus(TextBox txt)
        {
            DAL.ClsGy_SupStatus_View omodel = new DAL.ClsGy_SupStatus_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// SupTarget pick; pairs with SetGridBySupTarget.
        /// </summary>
        public static void SetTextBySupTarget(TextBox txt)
        {
            DAL.ClsGy_SupTarget_View omodel = new DAL.ClsGy_SupTarget_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// SupType pick; name to Text and ID to Tag, Tag kept on a false result.
        /// </summary>
        public static void SetTextBySupType(TextBox txt)
        {
            DAL.ClsGy_SupType_View omodel = new DAL.ClsGy_SupType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Trade pick with the single-lookup pattern.
        /// </summary>
        public static void SetTextByTrade(TextBox txt)
        {
            DAL.ClsGy_Trade_View omodel = new DAL.ClsGy_Trade_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Unit pick over the whole unit view; the overload below passes a caller-built filter
        /// instead.
        /// </summary>
        public static void SetTextByUnit(TextBox txt)
        {
            DAL.ClsGy_Unit_View omodel = new DAL.ClsGy_Unit_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Unit pick narrowed by sWhere, which goes to RefreshView exactly as the caller wrote it;
        /// SetTextByEmp_Group shows the form these filters take here, text beginning with "and".
        /// </summary>
        public static void SetTextByUnit(TextBox txt, string sWhere)
        {
            DAL.ClsGy_Unit_View omodel = new DAL.ClsGy_Unit_View();
            if (omodel.RefreshView(sWhere))
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// UnitGroup pick; pairs with SetGridByUnitGroup.
        /// </summary>
        public static void SetTextByUnitGroup(TextBox txt)
        {
            DAL.ClsGy_UnitGroup_View omodel = new DAL.ClsGy_UnitGroup_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Warehouse pick shown by name; the bool overload below shows the number instead.
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt)
        {
            DAL.ClsGy_Warehouse_View omodel = new DAL.ClsGy_Warehouse_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// Warehouse pick that shows HNumber from oModel; the bool only picks the overload. The ID
        /// in Tag is the value a grid row's warehouse column would need for
        /// SetGridByStockPlaceByWh.
        /// </summary>
        public static void SetTextByWarehouse(TextBox txt, bool backNumber)
        {
            DAL.ClsGy_Warehouse_View omodel = new DAL.ClsGy_Warehouse_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HNumber;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// WorkCenter pick; pairs with SetGridByWorkCenter.
        /// </summary>
        public static void SetTextByWorkCenter(TextBox txt)
        {
            DAL.ClsGy_WorkCenter_View omodel = new DAL.ClsGy_WorkCenter_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        
        /// <summary>
        /// WorkPayType pick; name to Text, ID to Tag.
        /// </summary>
        public static void SetTextByWorkPayType(TextBox txt)
        {
            DAL.ClsGy_WorkPayType_View omodel = new DAL.ClsGy_WorkPayType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        /// <summary>
        /// WorkType pick with the single-lookup pattern.
        /// </summary>
        public static void SetTextByWorkType(TextBox txt)
        {
            DAL.ClsGy_WorkType_View omodel = new DAL.ClsGy_WorkType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// The method name is spelled ErrWorkPirce while the view it uses is
        /// ClsGy_ErrWorkPrice_View; callers must use the method name as spelled. Name goes to Text
        /// and ID to Tag.
        /// </summary>
        public static void SetTextByErrWorkPirce(TextBox txt)
        {
            DAL.ClsGy_ErrWorkPrice_View omodel = new DAL.ClsGy_ErrWorkPrice_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Collect pick; single lookup, Text only cleared on a false result.
        /// </summary>
        public static void SetTextByCollect(TextBox txt)
        {
            DAL.ClsGy_Collect_View omodel = new DAL.ClsGy_Collect_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Room pick; no grid version of this view exists here.
        /// </summary>
        public static void SetTextByRoom(TextBox txt)
        {
            DAL.ClsGy_Room_View omodel = new DAL.ClsGy_Room_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// Building pick; its grid form is named SetGridByBui and uses the same building view.
        /// </summary>
        public static void SetTextByBuilding(TextBox txt)
        {
            DAL.ClsGy_Building_View omodel = new DAL.ClsGy_Building_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }

        /// <summary>
        /// HouseType pick; pairs with SetGridByHouseType.
        /// </summary>
        public static void SetTextByHouseType(TextBox txt)
        {
            DAL.ClsGy_HouseType_View omodel = new DAL.ClsGy_HouseType_View();
            if (omodel.RefreshView())
            {
                txt.Text = omodel.oModel.HName;
                txt.Tag = omodel.oModel.HItemID.ToString();
            }
            else
            {
                txt.Text = "";
            }
        }
        #endregion

        #region 获得多行表格内的信息
        /// <summary>
        /// Stock place pick limited to the warehouse already chosen in the same row. The cell at
        /// HWhIDCol is converted with Pub_Class.ClsPub.isLong and handed to RefreshViewByWh, e.g. a
        /// warehouse cell holding "5" gives RefreshViewByWh(5). This overload has no guard for a
        /// zero warehouse; the overload with sBackStr adds one.
        /// </summary>
        public static void SetGridByStockPlaceByWh(DataGridView grdMain, int i, int HWhIDCol, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol)
        {
            DAL.ClsGy_StockPlace_View omodel = new DAL.ClsGy_StockPlace_View();
            if (omodel.RefreshViewByWh(Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value)))
            {
                // The pick yields an ID in oModel; reloading by it fills omodel, from which the
                // three cells are written, the ID as a string.
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    // A failed reload and a false pick both leave the row with "0", "" and "" in
                    // the stock place columns.
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
            }
        }
        /// <summary>
        /// Warehouse-limited stock place pick that also fills the place's group and reports a
        /// missing warehouse through sBackStr. sBackStr is written only by the zero-warehouse
        /// guard; every other path leaves it as the caller passed it, so a caller has to clear it
        /// before the call to tell the cases apart.
        /// </summary>
        public static void SetGridByStockPlaceByWh(DataGridView grdMain, int i, int HWhIDCol, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol, int HSPGroupIDCol, int HSPGroupNameCol,ref string sBackStr)
        {
            DAL.ClsGy_StockPlace_View omodel = new DAL.ClsGy_StockPlace_View();
            // A separate group view is needed because the group is a different record, looked up
            // by the stock place's HSPGroupID after the place itself is loaded.
            DAL.ClsGy_StockPlaceGroup_View oGroup = new ClsGy_StockPlaceGroup_View();
            // The guard runs before any lookup: a warehouse value of 0 sets sBackStr and returns
            // with every cell of the row untouched.
            if (Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value) == 0)
            {
                sBackStr = "没有选择仓库！";
                return;
            }
            // The warehouse cell is converted a second time here rather than reusing the value
            // from the guard; both calls read the same cell.
            if (omodel.RefreshViewByWh(Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HWhIDCol].Value)))
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = omodel.omodel.HName;
                    // Group lookup chained on the loaded place, e.g. a place whose HSPGroupID is 4
                    // leads to oGroup.GetInfoByID(4).
                    if (oGroup.GetInfoByID(omodel.omodel.HSPGroupID))
                    {
                        // The group ID is written as the value itself, not through ToString as the
                        // stock place ID is, so this cell's type can differ from the "0" string
                        // written when the group is missing.
                        grdMain.Rows[i].Cells[HSPGroupIDCol].Value = oGroup.omodel.HItemID;
                        grdMain.Rows[i].Cells[HSPGroupNameCol].Value = oGroup.omodel.HName;
                    }
                    else
                    {
                        // A place with no loadable group keeps its own three cells and gets "0"
                        // and "" in the group columns.
                        grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                        grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                    }
                }
                else
                {
                    // A failed reload clears the group columns too, so no group is left standing
                    // beside an empty stock place.
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                    grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
                }
            }
            else
            {
                // A false pick clears the same five columns as a failed reload.
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                grdMain.Rows[i].Cells[HSPGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSPGroupNameCol].Value = "";
            }
        }
        /// <summary>
        /// Material pick for a grid row that also fills the unit. Material ID, number, name and
        /// model come from the reload by ID, then the unit view loads HUnitID and fills unit ID,
        /// number and name; all seven column indexes must exist in grdMain.
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            DAL.ClsGy_Material_View omodel = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit=new DAL.ClsGy_Unit_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = omodel.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = omodel.omodel.HModel;
                    // Unit lookup chained on the material's unit ID; the unit ID cell is written
                    // as a string, e.g. 3 becomes "3".
                    if (oUnit.GetInfoByID(omodel.omodel.HUnitID))
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = oUnit.omodel.HItemID.ToString();
                    }
                    else
                    {
                        // A unit that cannot be loaded blanks only the unit columns, with "0" in
                        // the unit ID; the material columns keep the values just written.
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    }
                }
                else
                {
                    // A failed reload clears all seven columns, putting "0" in both ID columns.
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                }
            }
            else
            {
                // A false pick clears the row exactly as the failed reload does.
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
            }
        }
        /// <summary>
        /// Same chain as the seven-column overload with two more columns, HSubjoinCol and
        /// HColorCol, filled from the material's HSubjoin and HColor.
        /// </summary>
        public static void SetGridByMater(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol, int HSubjoinCol, int HColorCol)
        {
            DAL.ClsGy_Material_View omodel = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit=new DAL.ClsGy_Unit_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = omodel.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = omodel.omodel.HModel;
                    // HSubjoin and HColor are written before the unit lookup, so they stay filled
                    // even when the unit cannot be loaded.
                    grdMain.Rows[i].Cells[HSubjoinCol].Value = omodel.omodel.HSubjoin;
                    grdMain.Rows[i].Cells[HColorCol].Value = omodel.omodel.HColor;
                    if (oUnit.GetInfoByID(omodel.omodel.HUnitID))
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = oUnit.omodel.HItemID.ToString();
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    }
                }
                else
                {
                    // Both failure branches blank the two extra columns along with the seven
                    // shared with the other overload.
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                    grdMain.Rows[i].Cells[HSubjoinCol].Value = "";
                    grdMain.Rows[i].Cells[HColorCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                grdMain.Rows[i].Cells[HSubjoinCol].Value = "";
                grdMain.Rows[i].Cells[HColorCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
            }
        }
        /// <summary>
        /// Warehouse pick for a grid row: ID as a string, number and name into the given columns.
        /// The ID cell written here is the one SetGridByStockPlaceByWh later reads through
        /// HWhIDCol.
        /// </summary>
        public static void SetGridByWareHouse(DataGridView grdMain, int i, int HWhIDCol, int HWhNumberCol, int HWhNameCol)
        {
            DAL.ClsGy_Warehouse_View omodel = new DAL.ClsGy_Warehouse_View();
            if (omodel.RefreshView())
            {
                // The reload by the picked ID is what fills omodel; a false result here clears the
                // row the same way a false pick does.
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWhNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWhNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWhNameCol].Value = "";
            }
        }
        /// <summary>
        /// QCCheckItem pick for a grid row; there is no text-box version of this view. Any failure
        /// leaves "0", "" and "".
        /// </summary>
        public static void SetGridByQCCheckItem(DataGridView grdMain, int i, int HQCCheckItemIDCol, int HQCCheckItemNumberCol, int HQCCheckItemNameCol)
        {
            DAL.ClsGy_QCCheckItem_View omodel = new DAL.ClsGy_QCCheckItem_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HQCCheckItemIDCol].Value = "0";
                grdMain.Rows[i].Cells[HQCCheckItemNumberCol].Value = "";
                grdMain.Rows[i].Cells[HQCCheckItemNameCol].Value = "";
            }
        }
        /// <summary>
        /// QCCheckClass pick for a grid row, same pick-then-reload steps as QCCheckItem against its
        /// own view.
        /// </summary>
        public static void SetGridByQCCheckClass(DataGridView grdMain, int i, int HQCCheckClassIDCol, int HQCCheckClassNumberCol, int HQCCheckClassNameCol)
        {
            DAL.ClsGy_QCCheckClass_View omodel = new DAL.ClsGy_QCCheckClass_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HQCCheckClassNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HQCCheckClassNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HQCCheckClassNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HQCCheckClassNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HQCCheckClassIDCol].Value = "0";
                grdMain.Rows[i].Cells[HQCCheckClassNumberCol].Value = "";
                grdMain.Rows[i].Cells[HQCCheckClassNameCol].Value = "";
            }
        }
        /// <summary>
        /// Unit pick for a grid row, independent of any material in the row; the material overloads
        /// of SetGridByMater fill unit columns through the material's HUnitID instead.
        /// </summary>
        public static void SetGridByUnit(DataGridView grdMain, int i, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            DAL.ClsGy_Unit_View omodel = new DAL.ClsGy_Unit_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitNameCol].Value = "";
            }
        }
        /// <summary>
        /// BadReason pick for a grid row; writes number as well as name, unlike SetTextByBadReason.
        /// </summary>
        public static void SetGridByBadReason(DataGridView grdMain, int i, int HBadReasonIDCol, int HBadReasonNumberCol, int HBadReasonNameCol)
        {
            DAL.ClsGy_BadReason_View omodel = new DAL.ClsGy_BadReason_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HBadReasonIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HBadReasonNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HBadReasonNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HBadReasonIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HBadReasonNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HBadReasonNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HBadReasonIDCol].Value = "0";
                grdMain.Rows[i].Cells[HBadReasonNumberCol].Value = "";
                grdMain.Rows[i].Cells[HBadReasonNameCol].Value = "";
            }
        }
        /// <summary>
        /// Car pick for a grid row: ID as a string, e.g. 8 becomes "8", then number and name;
        /// failure writes "0", "" and "".
        /// </summary>
        public static void SetGridByCar(DataGridView grdMain, int i, int HCarIDCol, int HCarNumberCol, int HCarNameCol)
        {
            DAL.ClsGy_Car_View omodel = new DAL.ClsGy_Car_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCarIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCarNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCarNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCarIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCarNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCarNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCarIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCarNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCarNameCol].Value = "";
            }
        }
        /// <summary>
        /// ConkReason pick for a grid row, reloading by the picked ID before writing the three
        /// columns.
        /// </summary>
        public static void SetGridByConkReason(DataGridView grdMain, int i, int HConkReasonIDCol, int HConkReasonNumberCol, int HConkReasonNameCol)
        {
            DAL.ClsGy_ConkReason_View omodel = new DAL.ClsGy_ConkReason_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HConkReasonIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HConkReasonNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HConkReasonNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HConkReasonIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HConkReasonNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HConkReasonNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HConkReasonIDCol].Value = "0";
                grdMain.Rows[i].Cells[HConkReasonNumberCol].Value = "";
                grdMain.Rows[i].Cells[HConkReasonNameCol].Value = "";
            }
        }
        /// <summary>
        /// ConkType pick for a grid row; both failure points give the same cleared cells.
        /// </summary>
        public static void SetGridByConkType(DataGridView grdMain, int i, int HConkTypeIDCol, int HConkTypeNumberCol, int HConkTypeNameCol)
        {
            DAL.ClsGy_ConkType_View omodel = new DAL.ClsGy_ConkType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HConkTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HConkTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HConkTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HConkTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HConkTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HConkTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HConkTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HConkTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HConkTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// CostCenter pick for a grid row; row i and the three column indexes are used as given, so
        /// they must be valid for grdMain.
        /// </summary>
        public static void SetGridByCostCenter(DataGridView grdMain, int i, int HCostCenterIDCol, int HCostCenterNumberCol, int HCostCenterNameCol)
        {
            DAL.ClsGy_CostCenter_View omodel = new DAL.ClsGy_CostCenter_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCostCenterIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCostCenterNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCostCenterNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCostCenterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCostCenterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCostCenterNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCostCenterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCostCenterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCostCenterNameCol].Value = "";
            }
        }
        /// <summary>
        /// Currency pick for a grid row; unlike SetTextByCur it writes no exchange rate, only ID,
        /// number and name.
        /// </summary>
        public static void SetGridByCurrency(DataGridView grdMain, int i, int HCurrencyIDCol, int HCurrencyNumberCol, int HCurrencyNameCol)
        {
            DAL.ClsGy_Currency_View omodel = new DAL.ClsGy_Currency_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCurrencyIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCurrencyNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCurrencyNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCurrencyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCurrencyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCurrencyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCurrencyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCurrencyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCurrencyNameCol].Value = "";
            }
        }
        /// <summary>
        /// Customer pick for a grid row; the ID cell holds a string on every path, the customer's
        /// ID or "0".
        /// </summary>
        public static void SetGridByCustomer(DataGridView grdMain, int i, int HCustomerIDCol, int HCustomerNumberCol, int HCustomerNameCol)
        {
            DAL.ClsGy_Customer_View omodel = new DAL.ClsGy_Customer_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCustomerIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCustomerNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCustomerNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCustomerIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCustomerNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCustomerNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCustomerIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCustomerNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCustomerNameCol].Value = "";
            }
        }
        /// <summary>
        /// CusType pick for a grid row following the pick-then-reload steps.
        /// </summary>
        public static void SetGridByCusType(DataGridView grdMain, int i, int HCusTypeIDCol, int HCusTypeNumberCol, int HCusTypeNameCol)
        {
            DAL.ClsGy_CusType_View omodel = new DAL.ClsGy_CusType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCusTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCusTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCusTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCusTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCusTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCusTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCusTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCusTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCusTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// Department pick for a grid row: ID, number and name from the reloaded record.
        /// </summary>
        public static void SetGridByDept(DataGridView grdMain, int i, int HDeptIDCol, int HDeptNumberCol, int HDeptNameCol)
        {
            DAL.ClsGy_Department_View omodel = new DAL.ClsGy_Department_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDeptIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDeptNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDeptIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDeptNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDeptIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDeptNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDeptNameCol].Value = "";
            }
        }
        /// <summary>
        /// Building pick for a grid row, named SetGridByBui; pairs with SetTextByBuilding.
        /// </summary>
        public static void SetGridByBui(DataGridView grdMain, int i, int HBuildingIDCol, int HBuildingNumberCol, int HBuildingNameCol)
        {
            DAL.ClsGy_Building_View omodel = new DAL.ClsGy_Building_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HBuildingIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HBuildingNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HBuildingNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HBuildingIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HBuildingNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HBuildingNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HBuildingIDCol].Value = "0";
                grdMain.Rows[i].Cells[HBuildingNumberCol].Value = "";
                grdMain.Rows[i].Cells[HBuildingNameCol].Value = "";
            }
        }
        /// <summary>
        /// HouseType pick for a grid row; failures leave "0", "" and "".
        /// </summary>
        public static void SetGridByHouseType(DataGridView grdMain, int i, int HHouseTypeIDCol, int HHouseTypeNumberCol, int HHouseTypeNameCol)
        {
            DAL.ClsGy_HouseType_View omodel = new DAL.ClsGy_HouseType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HHouseTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HHouseTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HHouseTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HHouseTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HHouseTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HHouseTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HHouseTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HHouseTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HHouseTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// Material pick for a grid row without unit columns: only ID, number, name and model are
        /// written. The unit view created alongside is not queried, so any unit columns in the row
        /// keep their values.
        /// </summary>
        public static void SetGridByMaterial(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol)
        {
            DAL.ClsGy_Material_View omodel = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit=new DAL.ClsGy_Unit_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = omodel.omodel.HName;
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = omodel.omodel.HModel;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                grdMain.Rows[i].Cells[HMaterModelCol].Value = "";
            }
        }
        /// <summary>
        /// Dorm pick for a grid row; the three cells come from omodel after the reload.
        /// </summary>
        public static void SetGridByDorm(DataGridView grdMain, int i, int HDormIDCol, int HDormNumberCol, int HDormNameCol)
        {
            DAL.ClsGy_Dorm_View omodel = new DAL.ClsGy_Dorm_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDormIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDormNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDormNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDormIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDormNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDormNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDormIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDormNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDormNameCol].Value = "";
            }
        }
        /// <summary>
        /// DuSubsidyItem pick for a grid row; pairs with SetTextByDuSubsidyItem.
        /// </summary>
        public static void SetGridByDuSubsidyItem(DataGridView grdMain, int i, int HDuSubsidyItemIDCol, int HDuSubsidyItemNumberCol, int HDuSubsidyItemNameCol)
        {
            DAL.ClsGy_DuSubsidyItem_View omodel = new DAL.ClsGy_DuSubsidyItem_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDuSubsidyItemNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDuSubsidyItemNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDuSubsidyItemNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDuSubsidyItemNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDuSubsidyItemIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDuSubsidyItemNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDuSubsidyItemNameCol].Value = "";
            }
        }
        /// <summary>
        /// Duty pick for a grid row following the shared steps.
        /// </summary>
        public static void SetGridByDuty(DataGridView grdMain, int i, int HDutyIDCol, int HDutyNumberCol, int HDutyNameCol)
        {
            DAL.ClsGy_Duty_View omodel = new DAL.ClsGy_Duty_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDutyIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDutyNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDutyNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDutyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDutyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDutyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDutyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDutyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDutyNameCol].Value = "";
            }
        }
        /// <summary>
        /// Employee pick for a grid row limited to one group. The filter is built like
        /// SetTextByEmp_Group's, e.g. HGroupID 7 gives "and HGroupID=7", and the picked employee is
        /// then reloaded by ID before the cells are written.
        /// </summary>
        public static void SetGridByEmp_Group(DataGridView grdMain, int i, int HEmpIDCol, int HEmpNumberCol, int HEmpNameCol, long HGroupID)
        {
            DAL.ClsGy_Employee_View omodel = new DAL.ClsGy_Employee_View();
            if (omodel.RefreshView("and HGroupID=" + HGroupID))
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
            }
        }
        /// <summary>
        /// Employee pick for a grid row with no group filter; the cleared state on failure is "0",
        /// "" and "".
        /// </summary>
        public static void SetGridByEmp(DataGridView grdMain, int i, int HEmpIDCol, int HEmpNumberCol, int HEmpNameCol)
        {
            DAL.ClsGy_Employee_View omodel = new DAL.ClsGy_Employee_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEmpIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEmpNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEmpNameCol].Value = "";
            }
        }
        /// <summary>
        /// Energy pick for a grid row; ID written as a string, number and name beside it.
        /// </summary>
        public static void SetGridByEnergy(DataGridView grdMain, int i, int HEnergyIDCol, int HEnergyNumberCol, int HEnergyNameCol)
        {
            DAL.ClsGy_Energy_View omodel = new DAL.ClsGy_Energy_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEnergyIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEnergyNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEnergyNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEnergyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEnergyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEnergyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEnergyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEnergyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEnergyNameCol].Value = "";
            }
        }
        /// <summary>
        /// ErrType pick for a grid row; pairs with SetTextByErrType.
        /// </summary>
        public static void SetGridByErrType(DataGridView grdMain, int i, int HErrTypeIDCol, int HErrTypeNumberCol, int HErrTypeNameCol)
        {
            DAL.ClsGy_ErrType_View omodel = new DAL.ClsGy_ErrType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HErrTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HErrTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HErrTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HErrTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HErrTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HErrTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HErrTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HErrTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HErrTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// EvaluateStatus pick for a grid row using the pick-then-reload steps.
        /// </summary>
        public static void SetGridByEvaluateStatus(DataGridView grdMain, int i, int HEvaluateStatusIDCol, int HEvaluateStatusNumberCol, int HEvaluateStatusNameCol)
        {
            DAL.ClsGy_EvaluateStatus_View omodel = new DAL.ClsGy_EvaluateStatus_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HEvaluateStatusIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HEvaluateStatusNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HEvaluateStatusNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HEvaluateStatusIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HEvaluateStatusNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HEvaluateStatusNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HEvaluateStatusIDCol].Value = "0";
                grdMain.Rows[i].Cells[HEvaluateStatusNumberCol].Value = "";
                grdMain.Rows[i].Cells[HEvaluateStatusNameCol].Value = "";
            }
        }
        /// <summary>
        /// ExpenseStatus pick for a grid row; both failure points clear the same three columns.
        /// </summary>
        public static void SetGridByExpenseStatus(DataGridView grdMain, int i, int HExpenseStatusIDCol, int HExpenseStatusNumberCol, int HExpenseStatusNameCol)
        {
            DAL.ClsGy_ExpenseStatus_View omodel = new DAL.ClsGy_ExpenseStatus_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HExpenseStatusIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HExpenseStatusNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HExpenseStatusNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HExpenseStatusIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HExpenseStatusNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HExpenseStatusNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HExpenseStatusIDCol].Value = "0";
                grdMain.Rows[i].Cells[HExpenseStatusNumberCol].Value = "";
                grdMain.Rows[i].Cells[HExpenseStatusNameCol].Value = "";
            }
        }
        /// <summary>
        /// Factory pick for a grid row; the ID cell gets the factory's ID as text or "0".
        /// </summary>
        public static void SetGridByFactory(DataGridView grdMain, int i, int HFactoryIDCol, int HFactoryNumberCol, int HFactoryNameCol)
        {
            DAL.ClsGy_Factory_View omodel = new DAL.ClsGy_Factory_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HFactoryIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HFactoryNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HFactoryNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HFactoryIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HFactoryNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HFactoryNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HFactoryIDCol].Value = "0";
                grdMain.Rows[i].Cells[HFactoryNumberCol].Value = "";
                grdMain.Rows[i].Cells[HFactoryNameCol].Value = "";
            }
        }
        /// <summary>
        /// Group pick for a grid row; the ID written here is the kind of value SetGridByEmp_Group
        /// takes as its HGroupID argument.
        /// </summary>
        public static void SetGridByGroup(DataGridView grdMain, int i, int HGroupIDCol, int HGroupNumberCol, int HGroupNameCol)
        {
            DAL.ClsGy_Group_View omodel = new DAL.ClsGy_Group_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HGroupIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HGroupNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HGroupNameCol].Value = "";
            }
        }
        /// <summary>
        /// Holiday pick for a grid row; number and name come from the reloaded record.
        /// </summary>
        public static void SetGridByHoliday(DataGridView grdMain, int i, int HHolidayIDCol, int HHolidayNumberCol, int HHolidayNameCol)
        {
            DAL.ClsGy_Holiday_View omodel = new DAL.ClsGy_Holiday_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HHolidayIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HHolidayNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HHolidayNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HHolidayIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HHolidayNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HHolidayNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HHolidayIDCol].Value = "0";
                grdMain.Rows[i].Cells[HHolidayNumberCol].Value = "";
                grdMain.Rows[i].Cells[HHolidayNameCol].Value = "";
            }
        }
        /// <summary>
        /// Maintain pick for a grid row following the shared steps.
        /// </summary>
        public static void SetGridByMaintain(DataGridView grdMain, int i, int HMaintainIDCol, int HMaintainNumberCol, int HMaintainNameCol)
        {
            DAL.ClsGy_Maintain_View omodel = new DAL.ClsGy_Maintain_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaintainIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaintainNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaintainNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaintainIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaintainNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaintainNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaintainIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaintainNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaintainNameCol].Value = "";
            }
        }
        /// <summary>
        /// MateNumRelation pick for a grid row; pairs with SetTextByMateNumRelation.
        /// </summary>
        public static void SetGridByMateNumRelation(DataGridView grdMain, int i, int HMateNumRelationIDCol, int HMateNumRelationNumberCol, int HMateNumRelationNameCol)
        {
            DAL.ClsGy_MateNumRelation_View omodel = new DAL.ClsGy_MateNumRelation_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMateNumRelationIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMateNumRelationNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMateNumRelationNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMateNumRelationIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMateNumRelationNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMateNumRelationNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMateNumRelationIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMateNumRelationNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMateNumRelationNameCol].Value = "";
            }
        }
        /// <summary>
        /// MaterTrait pick for a grid row; ID, number and name from omodel after the reload.
        /// </summary>
        public static void SetGridByMaterTrait(DataGridView grdMain, int i, int HMaterTraitIDCol, int HMaterTraitNumberCol, int HMaterTraitNameCol)
        {
            DAL.ClsGy_MaterTrait_View omodel = new DAL.ClsGy_MaterTrait_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterTraitIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterTraitNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HMaterTraitNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterTraitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterTraitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterTraitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterTraitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterTraitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterTraitNameCol].Value = "";
            }
        }
        /// <summary>
        /// Model pick for a grid row; failures leave "0", "" and "".
        /// </summary>
        public static void SetGridByModel(DataGridView grdMain, int i, int HModelIDCol, int HModelNumberCol, int HModelNameCol)
        {
            DAL.ClsGy_Model_View omodel = new DAL.ClsGy_Model_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HModelIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HModelNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HModelNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HModelIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HModelNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HModelNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HModelIDCol].Value = "0";
                grdMain.Rows[i].Cells[HModelNumberCol].Value = "";
                grdMain.Rows[i].Cells[HModelNameCol].Value = "";
            }
        }
        /// <summary>
        /// OrderLev pick for a grid row using the pick-then-reload steps.
        /// </summary>
        public static void SetGridByOrderLev(DataGridView grdMain, int i, int HOrderLevIDCol, int HOrderLevNumberCol, int HOrderLevNameCol)
        {
            DAL.ClsGy_OrderLev_View omodel = new DAL.ClsGy_OrderLev_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HOrderLevIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HOrderLevNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HOrderLevNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HOrderLevIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HOrderLevNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HOrderLevNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HOrderLevIDCol].Value = "0";
                grdMain.Rows[i].Cells[HOrderLevNumberCol].Value = "";
                grdMain.Rows[i].Cells[HOrderLevNameCol].Value = "";
            }
        }
        /// <summary>
        /// PaperSort pick for a grid row; the ID cell always ends as a string, either the ID or
        /// "0".
        /// </summary>
        public static void SetGridByPaperSort(DataGridView grdMain, int i, int HPaperSortIDCol, int HPaperSortNumberCol, int HPaperSortNameCol)
        {
            DAL.ClsGy_PaperSort_View omodel = new DAL.ClsGy_PaperSort_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPaperSortIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPaperSortNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPaperSortNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPaperSortIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPaperSortNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPaperSortNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPaperSortIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPaperSortNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPaperSortNameCol].Value = "";
            }
        }
        /// <summary>
        /// Port pick for a grid row; pairs with SetTextByPort.
        /// </summary>
        public static void SetGridByPort(DataGridView grdMain, int i, int HPortIDCol, int HPortNumberCol, int HPortNameCol)
        {
            DAL.ClsGy_Port_View omodel = new DAL.ClsGy_Port_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPortIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPortNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPortNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPortIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPortNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPortNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPortIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPortNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPortNameCol].Value = "";
            }
        }
        /// <summary>
        /// Post pick for a grid row; three columns written from the reloaded record.
        /// </summary>
        public static void SetGridByPost(DataGridView grdMain, int i, int HPostIDCol, int HPostNumberCol, int HPostNameCol)
        {
            DAL.ClsGy_Post_View omodel = new DAL.ClsGy_Post_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPostIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPostNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPostNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPostIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPostNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPostNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPostIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPostNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPostNameCol].Value = "";
            }
        }
        /// <summary>
        /// ProcComm pick for a grid row following the shared steps.
        /// </summary>
        public static void SetGridByProcComm(DataGridView grdMain, int i, int HProcCommIDCol, int HProcCommNumberCol, int HProcCommNameCol)
        {
            DAL.ClsGy_ProcComm_View omodel = new DAL.ClsGy_ProcComm_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcCommIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcCommNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcCommNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcCommIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcCommNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcCommNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcCommIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcCommNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcCommNameCol].Value = "";
            }
        }
        /// <summary>
        /// Process pick for a grid row, named SetGridByProc; its text-box pair is SetTextByProcess.
        /// </summary>
        public static void SetGridByProc(DataGridView grdMain, int i, int HProcIDCol, int HProcNumberCol, int HProcNameCol)
        {
            DAL.ClsGy_Process_View omodel = new DAL.ClsGy_Process_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcNameCol].Value = "";
            }
        }
        /// <summary>
        /// ProcMul pick for a grid row; ID as text, number and name.
        /// </summary>
        public static void SetGridByProcMul(DataGridView grdMain, int i, int HProcMulIDCol, int HProcMulNumberCol, int HProcMulNameCol)
        {
            DAL.ClsGy_ProcMul_View omodel = new DAL.ClsGy_ProcMul_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcMulIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcMulNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcMulNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcMulIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcMulNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcMulNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcMulIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcMulNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcMulNameCol].Value = "";
            }
        }
        /// <summary>
        /// ProcPriceRela pick for a grid row; the Group variant below reads a separate view.
        /// </summary>
        public static void SetGridByProcPriceRela(DataGridView grdMain, int i, int HProcPriceRelaIDCol, int HProcPriceRelaNumberCol, int HProcPriceRelaNameCol)
        {
            DAL.ClsGy_ProcPriceRela_View omodel = new DAL.ClsGy_ProcPriceRela_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcPriceRelaIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcPriceRelaNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcPriceRelaNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcPriceRelaIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcPriceRelaNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcPriceRelaNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcPriceRelaIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcPriceRelaNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcPriceRelaNameCol].Value = "";
            }
        }
        /// <summary>
        /// ProcPriceRelaGroup pick for a grid row against its own view.
        /// </summary>
        public static void SetGridByProcPriceRelaGroup(DataGridView grdMain, int i, int HProcPriceRelaGroupIDCol, int HProcPriceRelaGroupNumberCol, int HProcPriceRelaGroupNameCol)
        {
            DAL.ClsGy_ProcPriceRelaGroup_View omodel = new DAL.ClsGy_ProcPriceRelaGroup_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcPriceRelaGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProcPriceRelaGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProcPriceRelaGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProcPriceRelaGroupNameCol].Value = "";
            }
        }
        /// <summary>
        /// ProdType pick for a grid row; both failure points clear the row's three columns.
        /// </summary>
        public static void SetGridByProdType(DataGridView grdMain, int i, int HProdTypeIDCol, int HProdTypeNumberCol, int HProdTypeNameCol)
        {
            DAL.ClsGy_ProdType_View omodel = new DAL.ClsGy_ProdType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProdTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProdTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProdTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProdTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProdTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProdTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProdTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProdTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProdTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// ProductSpec pick for a grid row following the pick-then-reload steps.
        /// </summary>
        public static void SetGridByProductSpec(DataGridView grdMain, int i, int HProductSpecIDCol, int HProductSpecNumberCol, int HProductSpecNameCol)
        {
            DAL.ClsGy_ProductSpec_View omodel = new DAL.ClsGy_ProductSpec_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProductSpecIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProductSpecNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProductSpecNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProductSpecIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProductSpecNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProductSpecNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProductSpecIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProductSpecNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProductSpecNameCol].Value = "";
            }
        }
        /// <summary>
        /// Project pick for a grid row; pairs with SetTextByProject.
        /// </summary>
        public static void SetGridByProject(DataGridView grdMain, int i, int HProjectIDCol, int HProjectNumberCol, int HProjectNameCol)
        {
            DAL.ClsGy_Project_View omodel = new DAL.ClsGy_Project_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HProjectIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HProjectNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProjectNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProjectIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HProjectNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProjectNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HProjectIDCol].Value = "0";
                grdMain.Rows[i].Cells[HProjectNumberCol].Value = "";
                grdMain.Rows[i].Cells[HProjectNameCol].Value = "";
            }
        }
        /// <summary>
        /// Property pick for a grid row; number and name from the reloaded record.
        /// </summary>
        public static void SetGridByProperty(DataGridView grdMain, int i, int HPropertyIDCol, int HPropertyNumberCol, int HPropertyNameCol)
        {
            DAL.ClsGy_Property_View omodel = new DAL.ClsGy_Property_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPropertyIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPropertyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPropertyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPropertyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPropertyNameCol].Value = "";
            }
        }
        /// <summary>
        /// PropertyType pick for a grid row; failures write "0", "" and "".
        /// </summary>
        public static void SetGridByPropertyType(DataGridView grdMain, int i, int HPropertyTypeIDCol, int HPropertyTypeNumberCol, int HPropertyTypeNameCol)
        {
            DAL.ClsGy_PropertyType_View omodel = new DAL.ClsGy_PropertyType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HPropertyTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HPropertyTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HPropertyTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HPropertyTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HPropertyTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HPropertyTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HPropertyTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HPropertyTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HPropertyTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// Repair pick for a grid row following the shared steps.
        /// </summary>
        public static void SetGridByRepair(DataGridView grdMain, int i, int HRepairIDCol, int HRepairNumberCol, int HRepairNameCol)
        {
            DAL.ClsGy_Repair_View omodel = new DAL.ClsGy_Repair_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HRepairIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HRepairNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HRepairNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HRepairIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HRepairNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HRepairNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HRepairIDCol].Value = "0";
                grdMain.Rows[i].Cells[HRepairNumberCol].Value = "";
                grdMain.Rows[i].Cells[HRepairNameCol].Value = "";
            }
        }
        /// <summary>
        /// RepairCheck pick for a grid row; pairs with SetTextByRepairCheck.
        /// </summary>
        public static void SetGridByRepairCheck(DataGridView grdMain, int i, int HRepairCheckIDCol, int HRepairCheckNumberCol, int HRepairCheckNameCol)
        {
            DAL.ClsGy_RepairCheck_View omodel = new DAL.ClsGy_RepairCheck_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HRepairCheckNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HRepairCheckNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HRepairCheckNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HRepairCheckNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HRepairCheckIDCol].Value = "0";
                grdMain.Rows[i].Cells[HRepairCheckNumberCol].Value = "";
                grdMain.Rows[i].Cells[HRepairCheckNameCol].Value = "";
            }
        }
        /// <summary>
        /// RepairType pick for a grid row; ID cell gets the ID as text or "0".
        /// </summary>
        public static void SetGridByRepairType(DataGridView grdMain, int i, int HRepairTypeIDCol, int HRepairTypeNumberCol, int HRepairTypeNameCol)
        {
            DAL.ClsGy_RepairType_View omodel = new DAL.ClsGy_RepairType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HRepairTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HRepairTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HRepairTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HRepairTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HRepairTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HRepairTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HRepairTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HRepairTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HRepairTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// RoutingGroup pick for a grid row using the pick-then-reload steps.
        /// </summary>
        public static void SetGridByRoutingGroup(DataGridView grdMain, int i, int HRoutingGroupIDCol, int HRoutingGroupNumberCol, int HRoutingGroupNameCol)
        {
            DAL.ClsGy_RoutingGroup_View omodel = new DAL.ClsGy_RoutingGroup_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HRoutingGroupIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HRoutingGroupNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HRoutingGroupNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HRoutingGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HRoutingGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HRoutingGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HRoutingGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HRoutingGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HRoutingGroupNameCol].Value = "";
            }
        }
        /// <summary>
        /// Safety pick for a grid row; three columns written from omodel.
        /// </summary>
        public static void SetGridBySafety(DataGridView grdMain, int i, int HSafetyIDCol, int HSafetyNumberCol, int HSafetyNameCol)
        {
            DAL.ClsGy_Safety_View omodel = new DAL.ClsGy_Safety_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSafetyIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSafetyNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSafetyNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSafetyIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSafetyNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSafetyNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSafetyIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSafetyNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSafetyNameCol].Value = "";
            }
        }
        /// <summary>
        /// ScrapReason pick for a grid row; pairs with SetTextByScrapReason.
        /// </summary>
        public static void SetGridByScrapReason(DataGridView grdMain, int i, int HScrapReasonIDCol, int HScrapReasonNumberCol, int HScrapReasonNameCol)
        {
            DAL.ClsGy_ScrapReason_View omodel = new DAL.ClsGy_ScrapReason_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HScrapReasonIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HScrapReasonNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HScrapReasonNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HScrapReasonIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HScrapReasonNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HScrapReasonNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HScrapReasonIDCol].Value = "0";
                grdMain.Rows[i].Cells[HScrapReasonNumberCol].Value = "";
                grdMain.Rows[i].Cells[HScrapReasonNameCol].Value = "";
            }
        }
        /// <summary>
        /// SecType pick for a grid row following the shared steps.
        /// </summary>
        public static void SetGridBySecType(DataGridView grdMain, int i, int HSecTypeIDCol, int HSecTypeNumberCol, int HSecTypeNameCol)
        {
            DAL.ClsGy_SecType_View omodel = new DAL.ClsGy_SecType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSecTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSecTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSecTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSecTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSecTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSecTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSecTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSecTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSecTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// SellStyle pick for a grid row; number and name from the reloaded record.
        /// </summary>
        public static void SetGridBySellStyle(DataGridView grdMain, int i, int HSellStyleIDCol, int HSellStyleNumberCol, int HSellStyleNameCol)
        {
            DAL.ClsGy_SellStyle_View omodel = new DAL.ClsGy_SellStyle_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSellStyleIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSellStyleNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSellStyleNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSellStyleIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSellStyleNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSellStyleNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSellStyleIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSellStyleNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSellStyleNameCol].Value = "";
            }
        }
        /// <summary>
        /// SettleStyle pick for a grid row; failures clear the three columns.
        /// </summary>
        public static void SetGridBySettleStyle(DataGridView grdMain, int i, int HSettleStyleIDCol, int HSettleStyleNumberCol, int HSettleStyleNameCol)
        {
            DAL.ClsGy_SettleStyle_View omodel = new DAL.ClsGy_SettleStyle_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSettleStyleIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSettleStyleNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSettleStyleNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSettleStyleIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSettleStyleNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSettleStyleNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSettleStyleIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSettleStyleNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSettleStyleNameCol].Value = "";
            }
        }
        /// <summary>
        /// Shifts pick for a grid row; pairs with SetTextByShifts.
        /// </summary>
        public static void SetGridByShifts(DataGridView grdMain, int i, int HShiftsIDCol, int HShiftsNumberCol, int HShiftsNameCol)
        {
            DAL.ClsGy_Shifts_View omodel = new DAL.ClsGy_Shifts_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HShiftsIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HShiftsNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HShiftsNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HShiftsIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HShiftsNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HShiftsNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HShiftsIDCol].Value = "0";
                grdMain.Rows[i].Cells[HShiftsNumberCol].Value = "";
                grdMain.Rows[i].Cells[HShiftsNameCol].Value = "";
            }
        }
        /// <summary>
        /// Source pick for a grid row using the pick-then-reload steps.
        /// </summary>
        public static void SetGridBySource(DataGridView grdMain, int i, int HSourceIDCol, int HSourceNumberCol, int HSourceNameCol)
        {
            DAL.ClsGy_Source_View omodel = new DAL.ClsGy_Source_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSourceIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSourceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSourceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSourceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSourceNameCol].Value = "";
            }
        }
        
        /// <summary>
        /// Stock place pick for a grid row over the whole view, with no regard to the warehouse in
        /// the row; SetGridByStockPlaceByWh is the warehouse-limited form.
        /// </summary>
        public static void SetGridByStockPlace(DataGridView grdMain, int i, int HStockPlaceIDCol, int HStockPlaceNumberCol, int HStockPlaceNameCol)
        {
            DAL.ClsGy_StockPlace_View omodel = new DAL.ClsGy_StockPlace_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceNameCol].Value = "";
            }
        }
        /// <summary>
        /// StockPlaceGroup pick for a grid row on its own; the second SetGridByStockPlaceByWh
        /// overload instead derives the group from the chosen stock place.
        /// </summary>
        public static void SetGridByStockPlaceGroup(DataGridView grdMain, int i, int HStockPlaceGroupIDCol, int HStockPlaceGroupNumberCol, int HStockPlaceGroupNameCol)
        {
            DAL.ClsGy_StockPlaceGroup_View omodel = new DAL.ClsGy_StockPlaceGroup_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HStockPlaceGroupNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HStockPlaceGroupNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HStockPlaceGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HStockPlaceGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HStockPlaceGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HStockPlaceGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HStockPlaceGroupNameCol].Value = "";
            }
        }
        /// <summary>
        /// Supplier pick for a grid row; ID as text, number and name.
        /// </summary>
        public static void SetGridBySupplier(DataGridView grdMain, int i, int HSupplierIDCol, int HSupplierNumberCol, int HSupplierNameCol)
        {
            DAL.ClsGy_Supplier_View omodel = new DAL.ClsGy_Supplier_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSupplierIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSupplierNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSupplierNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSupplierIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSupplierNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSupplierNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSupplierIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSupplierNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSupplierNameCol].Value = "";
            }
        }
        /// <summary>
        /// SupTarget pick for a grid row following the shared steps.
        /// </summary>
        public static void SetGridBySupTarget(DataGridView grdMain, int i, int HSupTargetIDCol, int HSupTargetNumberCol, int HSupTargetNameCol)
        {
            DAL.ClsGy_SupTarget_View omodel = new DAL.ClsGy_SupTarget_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HSupTargetIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HSupTargetNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSupTargetNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSupTargetIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HSupTargetNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSupTargetNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HSupTargetIDCol].Value = "0";
                grdMain.Rows[i].Cells[HSupTargetNumberCol].Value = "";
                grdMain.Rows[i].Cells[HSupTargetNameCol].Value = "";
            }
        }
        /// <summary>
        /// UnitGroup pick for a grid row; pairs with SetTextByUnitGroup.
        /// </summary>
        public static void SetGridByUnitGroup(DataGridView grdMain, int i, int HUnitGroupIDCol, int HUnitGroupNumberCol, int HUnitGroupNameCol)
        {
            DAL.ClsGy_UnitGroup_View omodel = new DAL.ClsGy_UnitGroup_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HUnitGroupIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HUnitGroupNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HUnitGroupNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HUnitGroupIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HUnitGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HUnitGroupNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HUnitGroupIDCol].Value = "0";
                grdMain.Rows[i].Cells[HUnitGroupNumberCol].Value = "";
                grdMain.Rows[i].Cells[HUnitGroupNameCol].Value = "";
            }
        }
        /// <summary>
        /// WorkCenter pick for a grid row; failures leave "0", "" and "".
        /// </summary>
        public static void SetGridByWorkCenter(DataGridView grdMain, int i, int HWorkCenterIDCol, int HWorkCenterNumberCol, int HWorkCenterNameCol)
        {
            DAL.ClsGy_WorkCenter_View omodel = new DAL.ClsGy_WorkCenter_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkCenterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWorkCenterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWorkCenterNameCol].Value = "";
            }
        }
        /// <summary>
        /// WorkPayType pick for a grid row using the pick-then-reload steps.
        /// </summary>
        public static void SetGridByWorkPayType(DataGridView grdMain, int i, int HWorkPayTypeIDCol, int HWorkPayTypeNumberCol, int HWorkPayTypeNameCol)
        {
            DAL.ClsGy_WorkPayType_View omodel = new DAL.ClsGy_WorkPayType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWorkPayTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWorkPayTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWorkPayTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWorkPayTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWorkPayTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWorkPayTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkPayTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWorkPayTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWorkPayTypeNameCol].Value = "";
            }
        }
        /// <summary>
        /// WorkType pick for a grid row; three columns from the reloaded record.
        /// </summary>
        public static void SetGridByWorkType(DataGridView grdMain, int i, int HWorkTypeIDCol, int HWorkTypeNumberCol, int HWorkTypeNameCol)
        {
            DAL.ClsGy_WorkType_View omodel = new DAL.ClsGy_WorkType_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWorkTypeNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWorkTypeNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWorkTypeNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWorkTypeNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWorkTypeIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWorkTypeNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWorkTypeNameCol].Value = "";
            }
        }
        
        
        /// <summary>
        /// Virtual warehouse pick for a grid row. The column parameters share their names with
        /// SetGridByWareHouse, but the values come from the virtual warehouse view.
        /// </summary>
        public static void SetGridByVirtualWarehouse(DataGridView grdMain, int i, int HWhIDCol, int HWhNumberCol, int HWhNameCol)
        {
            DAL.ClsGy_VirtualWarehouse_View omodel = new DAL.ClsGy_VirtualWarehouse_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWhNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HWhIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HWhNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HWhIDCol].Value = "0";
                grdMain.Rows[i].Cells[HWhNumberCol].Value = "";
                grdMain.Rows[i].Cells[HWhNameCol].Value = "";
            }
        }
        /// <summary>
        /// VirtualStockPlace pick for a grid row; there is no text-box version of this view in the
        /// class.
        /// </summary>
        public static void SetGridByVirtualStockPlace(DataGridView grdMain, int i, int HVirtualStockPlaceIDCol, int HVirtualStockPlaceNumberCol, int HVirtualStockPlaceNameCol)
        {
            DAL.ClsGy_VirtualStockPlace_View omodel = new DAL.ClsGy_VirtualStockPlace_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HVirtualStockPlaceIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HVirtualStockPlaceNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HVirtualStockPlaceNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HVirtualStockPlaceIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HVirtualStockPlaceNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HVirtualStockPlaceNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HVirtualStockPlaceIDCol].Value = "0";
                grdMain.Rows[i].Cells[HVirtualStockPlaceNumberCol].Value = "";
                grdMain.Rows[i].Cells[HVirtualStockPlaceNameCol].Value = "";
            }
        }

        /// <summary>
        /// DotCheckItem pick for a grid row; the view used is ClsGy_DotCheck_View, and the cells
        /// come from its omodel after the reload.
        /// </summary>
        public static void SetGridByDotCheckItem(DataGridView grdMain, int i, int HDotCheckItemIDCol, int HDotCheckItemNumberCol, int HDotCheckItemNameCol)
        {
            DAL.ClsGy_DotCheck_View omodel = new DAL.ClsGy_DotCheck_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HDotCheckItemIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HDotCheckItemNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HDotCheckItemNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HDotCheckItemIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HDotCheckItemNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HDotCheckItemNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HDotCheckItemIDCol].Value = "0";
                grdMain.Rows[i].Cells[HDotCheckItemNumberCol].Value = "";
                grdMain.Rows[i].Cells[HDotCheckItemNameCol].Value = "";
            }
        }

        /// <summary>
        /// Check tool pick for a grid row. GetInfoByID decides which branch runs, but the cells are
        /// then filled from oModel, where most grid methods here read omodel after the reload.
        /// </summary>
        public static void SetGridByCheckTools(DataGridView grdMain, int i, int HCheckToolsIDCol, int HCheckToolsNumberCol, int HCheckToolsNameCol)
        {
            DAL.ClsGy_CheckToolsFileMain_View omodel = new DAL.ClsGy_CheckToolsFileMain_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HCheckToolsIDCol].Value = omodel.oModel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HCheckToolsNumberCol].Value = omodel.oModel.HNumber;
                    grdMain.Rows[i].Cells[HCheckToolsNameCol].Value = omodel.oModel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HCheckToolsIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HCheckToolsNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HCheckToolsNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HCheckToolsIDCol].Value = "0";
                grdMain.Rows[i].Cells[HCheckToolsNumberCol].Value = "";
                grdMain.Rows[i].Cells[HCheckToolsNameCol].Value = "";
            }
        }

        /// <summary>
        /// Mould file pick for a grid row. The column parameters carry material names, but the
        /// values written are the mould file record's ID, number and name, read from oModel once
        /// GetInfoByID returns true.
        /// </summary>
        public static void SetGridByMouldFile(DataGridView grdMain, int i, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol)
        {
            DAL.ClsGy_MouldFileMain_View omodel = new DAL.ClsGy_MouldFileMain_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = omodel.oModel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = omodel.oModel.HNumber;
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = omodel.oModel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HMaterIDCol].Value = "0";
                grdMain.Rows[i].Cells[HMaterNumberCol].Value = "";
                grdMain.Rows[i].Cells[HMaterNameCol].Value = "";
            }
        }

        /// <summary>
        /// TechnologyParameter pick for a grid row; ID, number and name come from omodel after the
        /// reload.
        /// </summary>
        public static void SetGridByTech(DataGridView grdMain, int i, int HTechParamIDCol, int HTechParamNumberCol, int HTechParamNameCol)
        {
            DAL.ClsGy_TechnologyParameter_View omodel = new DAL.ClsGy_TechnologyParameter_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HTechParamIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HTechParamNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HTechParamNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HTechParamIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HTechParamNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HTechParamNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HTechParamIDCol].Value = "0";
                grdMain.Rows[i].Cells[HTechParamNumberCol].Value = "";
                grdMain.Rows[i].Cells[HTechParamNameCol].Value = "";
            }
        }

        /// <summary>
        /// TechnologyParameterUnit pick for a grid row, same steps as SetGridByTech against the
        /// unit view; failures leave "0", "" and "".
        /// </summary>
        public static void SetGridByTechU(DataGridView grdMain, int i, int HTechParamUnitIDCol, int HTechParamUnitNumberCol, int HTechParamUnitNameCol)
        {
            DAL.ClsGy_TechnologyParameterUnit_View omodel = new DAL.ClsGy_TechnologyParameterUnit_View();
            if (omodel.RefreshView())
            {
                if (omodel.GetInfoByID(omodel.oModel.HItemID))
                {
                    grdMain.Rows[i].Cells[HTechParamUnitIDCol].Value = omodel.omodel.HItemID.ToString();
                    grdMain.Rows[i].Cells[HTechParamUnitNumberCol].Value = omodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HTechParamUnitNameCol].Value = omodel.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HTechParamUnitIDCol].Value = "0";
                    grdMain.Rows[i].Cells[HTechParamUnitNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HTechParamUnitNameCol].Value = "";
                }
            }
            else
            {
                grdMain.Rows[i].Cells[HTechParamUnitIDCol].Value = "0";
                grdMain.Rows[i].Cells[HTechParamUnitNumberCol].Value = "";
                grdMain.Rows[i].Cells[HTechParamUnitNameCol].Value = "";
            }
        }
        #endregion



    }
}
