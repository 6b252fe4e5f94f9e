/*
 * Detaches a template and its objects from template-database codes, either fully (clearing code
 * and version) or as a check mark (clearing only the version). It also lists templates left in the
 * checked state, meaning a code is present and the version is null.
 */
using System.Collections.Generic;
using System.Linq;
using BaseLib;
using DBServices.EDM;
using DBServices.PMS;

namespace DBServices.TemplDBSubordination
{
    public static class PMS_TemplatesFreeFromCodes
	{
        public static void FreeOrCheckFreeTemplateWithTObjectsFromCode(int templId, bool onlyCheck)
		{
            PMS_Template Tmpl = new PMS_Template(templId);
            if (onlyCheck)
                CheckFreeEntityFromCode(Tmpl);
            else
                FreeEntityFromCode(Tmpl);

            // The template has already been saved by this point. Its objects are then updated and
            // committed in one SaveChanges through the first object's context.
            var objects = PMS_TObject.GetAllForTemplate(Tmpl, false);
            if (objects.Count == 0)
                return;
            MainContext ctx = objects[0]._context;
            foreach (PMS_TObject objTmpl in objects)
			{
                // In check mode the objects keep their code and lose only the version, matching
                // what was done to the template.
                if (!onlyCheck)
                    ((ITemplDBSubordinateByCode)objTmpl).templdb_Code = null;
                ((ITemplDBSubordinateByCode)objTmpl).templdb_Version = null;
            }
            if (ctx != null)
                ctx.SaveChanges();
        }

        public static void CheckFreeEntityFromCode<Entity>(Entity entity) where Entity : ITemplDBSubordinateByCode
		{
            entity.templdb_Version = null;
            MainContext ctx = entity.GetContext();
            if (ctx != null)
                ctx.SaveChanges();
        }

        public static void FreeEntityFromCode<Entity>(Entity entity) where Entity : ITemplDBSubordinateByCode
		{
            entity.templdb_Code = null;
            entity.templdb_Version = null;
            MainContext ctx = entity.GetContext();
            if (ctx != null)
                ctx.SaveChanges();
        }


        public static List<int> GetTemplatesCheckedAsFreeFromCode()
		{
            using (var ctx = MainContext.CreateCurrentContext())
            {
                // ToList runs the query before the using block disposes the context.
                List<int> lstTemplId = ctx.pms_Templates.Where(i => i.templdb_Code != null && i.templdb_Version == null).Select(i => i.Id).ToList();
                return lstTemplId;
            }
        }
    }
}
