/*
 * Holds the application's data as static ADO.NET DataSets, each stored as an XML file under
 * strExecutablePath, along with the registration check and regional format settings. Each table
 * has parallel fields: D* is the DataSet, T* its single table, R* a current row, F* the file path
 * and A* an open flag. Abre* builds the schema and reads the file only while the flag is false,
 * Grava* rewrites the file when the DataSet reports changes, and Fecha* saves, frees and clears
 * the flag. FechaBaseDados does this for every open table. strProductName and strExecutablePath
 * are read while opening, so they must be set beforehand.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.CompilerServices;
using UFerramentas.Units;

namespace UDados.Units
{
    public sealed class UDados
    {
        //-----------------------------------------------------------------------------
        public static readonly string SEED = "SEED_PLACEHOLDER";
        /// <summary>
        /// Module identifier that VerRegistro requires at characters 6 to 9 of the decoded serial
        /// number.
        /// </summary>
        public static readonly string SWID = "0216";
        public static readonly int MaxDemoRecs = 5;

        /// <summary>
        /// Situation codes. IndiceSituacao returns a code's position in this array, so reordering
        /// it changes every index that method returns.
        /// </summary>
        public static readonly string[] aSITUACAO = new string[] { "EX", "MB", "BO", "RG", "RU", "PE" };

        //-----------------------------------------------------------------------------
        public static System.Data.DataSet DLicenca;
        public static System.Data.DataSet DOperadores;
        public static System.Data.DataSet DLocalizacoes;
        public static System.Data.DataSet DCodigos;
        public static System.Data.DataSet DSeriais;
        public static System.Data.DataSet DBens;
        public static System.Data.DataSet DParametros;
        public static System.Data.DataTable TLicenca;
        public static System.Data.DataTable TOperadores;
        public static System.Data.DataTable TLocalizacoes;
        public static System.Data.DataTable TCodigos;
        public static System.Data.DataTable TSeriais;
        public static System.Data.DataTable TBens;
        public static System.Data.DataTable TParametros;
        /// <summary>
        /// Current row of each table. After their Abre call, RLicenca and RParametros point at row
        /// 0. ROperadores is only set when the default ADMIN row is created.
        /// </summary>
        public static System.Data.DataRow RLicenca;
        public static System.Data.DataRow ROperadores;
        public static System.Data.DataRow RLocalizacoes;
        public static System.Data.DataRow RCodigos;
        public static System.Data.DataRow RSeriais;
        public static System.Data.DataRow RBens;
        public static System.Data.DataRow RParametros;
        /// <summary>
        /// Full XML paths, built as strExecutablePath plus a fixed file name the first time each
        /// table is opened.
        /// </summary>
        public static string FLicenca;
        public static string FOperadores;
        public static string FLocalizacoes;
        public static string FCodigos;
        public static string FSeriais;
        public static string FBens;
        public static string FParametros;
        /// <summary>
        /// Open flags, true from an Abre* call until the matching Fecha*. They gate schema
        /// creation, freeing and view rebuilding.
        /// </summary>
        public static bool ALicenca;
        public static bool AOperadores;
        public static bool ALocalizacoes;
        public static bool ACodigos;
        public static bool ASeriais;
        public static bool ABens;
        public static bool AParametros;

        /// <summary>
        /// Sorted views, rebuilt by VisualLocalizacoes and VisualBens on every open and save so
        /// they reflect the current rows.
        /// </summary>
        public static System.Data.DataView VLocalizacoes;
        public static System.Data.DataView VBens;

        /// <summary>
        /// VerRegistro declares a local of the same name that shadows this field, so that method
        /// never writes it.
        /// </summary>
        public static System.Windows.Forms.DialogResult Resposta;
        public static bool RegistroOk;
        public static string strProductName;
        public static string strProductVersion;
        public static string strProductCopyright;
        /// <summary>
        /// Set by VerRegistro: the 12-digit serial decoded from a registration code, that serial
        /// re-encoded, and the registration code rebuilt from it.
        /// </summary>
        public static string mSerialNumber;
        public static string mAuthorization;
        public static string mRegistration;
        public static string strExecutableFullName;
        public static string strExecutableName;
        public static string strExecutablePath;
        public static bool fFound;
        /// <summary>
        /// Cached from the AutoKB column of the Parametros row by AbreParametros and
        /// GravaParametros. Changing the row alone does not update it.
        /// </summary>
        public static bool AutoKB;

        public static string OperadorEU;
        public static string LocalEU;
        public static string IdentEU;
        public static string CodigoEU;
        public static string SerialEU;
        public static int BemEU;

        /// <summary>
        /// Switches the Delphi SysUtils globals to comma decimals, dot thousands and day/month/year
        /// dates. StrToFloat, StrToDate and Format in this unit and in UFerramentas parse and print
        /// with these values.
        /// </summary>
        public static void SetVariaveis()
        {
            SysUtils.DecimalSeparator = ",";
            SysUtils.ThousandSeparator = ".";
            SysUtils.DateSeparator = "/";
            SysUtils.ShortDateFormat = "dd/mm/yyyy";
        }

        /// <summary>
        /// Marks every table as closed without saving or freeing anything, so the next Abre* call
        /// rebuilds each schema and rereads its file.
        /// </summary>
        public static void InicializaBaseDados()
        {
            ALicenca = false;
            AOperadores = false;
            ALocalizacoes = false;
            ACodigos = false;
            ASeriais = false;
            ABens = false;
            AParametros = false;
        }

        //-----------------------------------------------------------------------------
        // Rotina VerRegistro
        public static bool VerRegistro(string Registro)
        {
            // Decodes Registro from the SEED alphabet to a number, drops its last digit and pads
            // the rest to 12 digits. It then requires characters 6-9 to equal SWID and 10-12 to
            // lie between 001 and 999. Finally it rebuilds a code from those 12 digits plus their
            // CalculaDAC11 check digit and accepts Registro only if it matches exactly.
            bool Resposta = default;
            string ModuloID = default;
            string VersaoID = default;

            // Blank or whitespace-only input is rejected before any decoding.
            if (Borland.Delphi.Units.System.WStrCmp(SysUtils.Trim(Registro), "") == 0)
                Resposta = false;
            else
            {
                try
                {
                    // The decoded number is turned back into text with Format %g, using the
                    // separators set by SetVariaveis.
                    mSerialNumber = SysUtils.Format("%g", new object[] { UFerramentas.Units.UFerramentas.BaseToDecimal(Registro, SEED) });
                    // Drops the final character, which the rebuilt code supplies again as the
                    // check digit. For example, 1234502160015 becomes 123450216001.
                    mSerialNumber = Borland.Delphi.Units.System.Copy(mSerialNumber, 1, ((mSerialNumber != null ? mSerialNumber.Length : 0) - 1));
                    // PadLeft both left-fills with zeros and cuts anything beyond 12 characters,
                    // keeping the leftmost ones.
                    mSerialNumber = UFerramentas.Units.UFerramentas.PadLeft(mSerialNumber, 12, "0");

                    // With 123450216001, Copy(…, 6, 4) gives 0216 and Copy(…, 10, 3) gives 001, so
                    // this serial passes the module and version test.
                    ModuloID = Borland.Delphi.Units.System.Copy(mSerialNumber, 6, 4);
                    VersaoID = Borland.Delphi.Units.System.Copy(mSerialNumber, 10, 3);

                    // The version bounds are string comparisons on a three-character field.
                    if (Borland.Delphi.Units.System.WStrCmp(ModuloID, SWID) == 0 && Borland.Delphi.Units.System.WStrCmp(VersaoID, "001") >= 0 && Borland.Delphi.Units.System.WStrCmp(VersaoID, "999") <= 0)
                    {
                        // mAuthorization is the 12-digit serial re-encoded on its own, without the
                        // check digit.
                        mAuthorization = UFerramentas.Units.UFerramentas.DecimalToBase(SysUtils.StrToFloat(mSerialNumber), SEED);
                        // For 123450216001, CalculaDAC11 gives 5 (weighted sum 127, 127 mod 11 =
                        // 6, 11 - 6 = 5), so the number encoded here is 1234502160015.
                        mRegistration = mSerialNumber + UFerramentas.Units.UFerramentas.CalculaDAC11(mSerialNumber);
                        mRegistration = UFerramentas.Units.UFerramentas.DecimalToBase(SysUtils.StrToFloat(mRegistration), SEED);
                        // Only a character-for-character match counts. A code with extra leading
                        // zero-value characters decodes to the same number but still fails here,
                        // because DecimalToBase never emits them.
                        Resposta = Borland.Delphi.Units.System.WStrCmp(Registro, mRegistration) == 0;
                    }
                    else
                        Resposta = false;
                }
                catch (System.Exception)
                {
                    // Any exception from decoding, StrToFloat or the check-digit calculation marks
                    // the code invalid instead of propagating.
                    Resposta = false;
                }
            }
            return Resposta;
        }

        //-----------------------------------------------------------------------------
        // Rotinas do cadastro de licença
        public static void AbreLicenca()
        {
            // Opens the single-row license table. Only the first call builds the
            // Autorizacao/Registro schema and reads Licenca.xml if it exists; later calls keep the
            // data already loaded.
            if (!ALicenca)
            {
                DLicenca = new System.Data.DataSet();
                DLicenca.DataSetName = strProductName;
                DLicenca.Locale = new System.Globalization.CultureInfo("pt-BR");

                TLicenca = DLicenca.Tables.Add("Licenca");
                TLicenca.Columns.Add("Autorizacao", System.Type.GetType("System.String"));
                TLicenca.Columns.Add("Registro", System.Type.GetType("System.String"));

                // Empty-string defaults mean a freshly added row holds "" rather than DBNull in
                // both columns.
                TLicenca.Columns["Autorizacao"].DefaultValue = "";
                TLicenca.Columns["Registro"].DefaultValue = "";

                // strExecutablePath is concatenated as is, so it must already end with a path
                // separator.
                FLicenca = strExecutablePath + "Licenca.xml";
                if (System.IO.File.Exists(FLicenca))
                    DLicenca.ReadXml(FLicenca);
            }
            ALicenca = true;

            // An empty or missing file gets one blank row, written to disk at once, so RLicenca
            // below always has a row to point at.
            if (TLicenca.Rows.Count == 0)
            {
                RLicenca = TLicenca.NewRow();
                TLicenca.Rows.Add(RLicenca);
                DLicenca.WriteXml(FLicenca);
            }
            RLicenca = TLicenca.Rows[0];
        }

        //-----------------------------------------------------------------------------
        public static void GravaLicenca()
        {
            // Rewrites Licenca.xml only when DLicenca reports pending changes. AbreLicenca must
            // have run first, because DLicenca and FLicenca are set there.
            if (DLicenca.HasChanges())
                DLicenca.WriteXml(FLicenca);
        }

        //-----------------------------------------------------------------------------
        public static void FechaLicenca()
        {
            // Saves before freeing. The flag is cleared even when the table was not open, so a
            // second call does nothing.
            if (ALicenca)
            {
                GravaLicenca();
                TObjectHelper.Free(DLicenca);
            }
            ALicenca = false;
        }

        //-----------------------------------------------------------------------------
        // Rotina do cadastro de Operadores
        public static void AbreOperadores()
        {
            System.Data.DataColumn[] DataColumns = new System.Data.DataColumn[1];

            // Opens the operators table, keyed on Nome, and loads Operadores.xml when the file
            // exists.
            if (!AOperadores)
            {
                DOperadores = new System.Data.DataSet();
                DOperadores.DataSetName = strProductName;
                DOperadores.Locale = new System.Globalization.CultureInfo("pt-BR");

                TOperadores = DOperadores.Tables.Add("Operadores");
                TOperadores.Columns.Add("Nome", System.Type.GetType("System.String"));
                TOperadores.Columns.Add("Senha", System.Type.GetType("System.String"));

                TOperadores.Columns["Nome"].DefaultValue = "";
                TOperadores.Columns["Senha"].DefaultValue = "";

                // Nome is the primary key, so adding a second operator with an existing Nome
                // throws a ConstraintException.
                DataColumns[0] = TOperadores.Columns["Nome"];
                TOperadores.PrimaryKey = DataColumns;

                FOperadores = strExecutablePath + "Operadores.xml";
                if (System.IO.File.Exists(FOperadores))
                    DOperadores.ReadXml(FOperadores);
            }
            AOperadores = true;

            // With no operators at all, an ADMIN entry with an empty Senha is created and saved,
            // so the table is not empty after opening.
            if (TOperadores.Rows.Count == 0)
            {
                ROperadores = TOperadores.NewRow();
                ROperadores["Nome"] = "ADMIN";
                ROperadores["Senha"] = "";
                TOperadores.Rows.Add(ROperadores);
                DOperadores.WriteXml(FOperadores);
            }
        }
        public static void GravaOperadores()
        {
            // Same save rule as GravaLicenca, applied to Operadores.xml.
            if (DOperadores.HasChanges())
                DOperadores.WriteXml(FOperadores);
        }

        public static void FechaOperadores()
        {
            // Saves pending changes, then frees the DataSet. AOperadores is reset either way.
            if (AOperadores)
            {
                GravaOperadores();
                TObjectHelper.Free(DOperadores);
            }
            AOperadores = false;
        }

        //-----------------------------------------------------------------------------
        // Rotina do cadastro de Locais
        public static void AbreLocalizacoes()
        {
            System.Data.DataColumn[] DataColumns = new System.Data.DataColumn[1];

            // Opens the locations table, keyed on Nome, from Localizacoes.xml and builds its
            // sorted view.
            if (!ALocalizacoes)
            {
                DLocalizacoes = new System.Data.DataSet();
                DLocalizacoes.DataSetName = strProductName;
                DLocalizacoes.Locale = new System.Globalization.CultureInfo("pt-BR");

                TLocalizacoes = DLocalizacoes.Tables.Add("Localizacoes");
                TLocalizacoes.Columns.Add("Nome", System.Type.GetType("System.String"));

                TLocalizacoes.Columns["Nome"].DefaultValue = "";

                DataColumns[0] = TLocalizacoes.Columns["Nome"];
                TLocalizacoes.PrimaryKey = DataColumns;

                FLocalizacoes = strExecutablePath + "Localizacoes.xml";
                if (System.IO.File.Exists(FLocalizacoes))
                    DLocalizacoes.ReadXml(FLocalizacoes);
            }

            // The view is built before ALocalizacoes becomes true. On a first open,
            // VisualLocalizacoes therefore skips freeing VLocalizacoes, which is either unset or
            // already freed by FechaLocalizacoes. On a repeat call, the old view is freed and
            // replaced.
            VisualLocalizacoes();

            ALocalizacoes = true;
        }

        //-----------------------------------------------------------------------------
        public static void GravaLocalizacoes()
        {
            if (DLocalizacoes.HasChanges())
                DLocalizacoes.WriteXml(FLocalizacoes);

            // Rebuilding the view after each save keeps VLocalizacoes sorted over the current
            // rows.
            VisualLocalizacoes();
        }

        //-----------------------------------------------------------------------------
        public static void FechaLocalizacoes()
        {
            if (ALocalizacoes)
            {
                // GravaLocalizacoes runs while ALocalizacoes is still true, so it rebuilds the
                // view once more before both the DataSet and that new view are freed.
                GravaLocalizacoes();
                TObjectHelper.Free(DLocalizacoes);
                TObjectHelper.Free(VLocalizacoes);
            }
            ALocalizacoes = false;
        }

        //-----------------------------------------------------------------------------
        public static void VisualLocalizacoes()
        {
            // Only an open table has a live view to free. AbreLocalizacoes explains why the flag
            // is checked.
            if (ALocalizacoes)
                TObjectHelper.Free(VLocalizacoes);
            VLocalizacoes = new System.Data.DataView(TLocalizacoes);
            // Rows in VLocalizacoes come out in Nome order, whatever their order in the table.
            VLocalizacoes.Sort = "Nome";
        }

        //-----------------------------------------------------------------------------
        // Rotina da tabela dos códigos
        public static void AbreCodigos()
        {
            System.Data.DataColumn[] DataColumns = new System.Data.DataColumn[1];

            // Opens the codes table (Codigo, Id), keyed on Codigo, from Codigos.xml. Unlike
            // licenses and operators, an empty file gets no default row.
            if (!ACodigos)
            {
                DCodigos = new System.Data.DataSet();
                DCodigos.DataSetName = strProductName;
                DCodigos.Locale = new System.Globalization.CultureInfo("pt-BR");

                TCodigos = DCodigos.Tables.Add("Codigos");
                TCodigos.Columns.Add("Codigo", System.Type.GetType("System.String"));
                TCodigos.Columns.Add("Id", System.Type.GetType("System.String"));

                TCodigos.Columns["Codigo"].DefaultValue = "";
                TCodigos.Columns["Id"].DefaultValue = "";

                // Only Codigo must be unique, so the same Id may appear under several codes, but
                // each code has a single Id.
                DataColumns[0] = TCodigos.Columns["Codigo"];
                TCodigos.PrimaryKey = DataColumns;

                FCodigos = strExecutablePath + "Codigos.xml";
                if (System.IO.File.Exists(FCodigos))
                    DCodigos.ReadXml(FCodigos);
            }
            ACodigos = true;
        }
        public static void GravaCodigos()
        {
            // Writes Codigos.xml only when DCodigos has changes.
            if (DCodigos.HasChanges())
                DCodigos.WriteXml(FCodigos);
        }

        public static void FechaCodigos()
        {
            // Saves and frees only if the table is open. The flag is cleared either way.
            if (ACodigos)
            {
                GravaCodigos();
                TObjectHelper.Free(DCodigos);
            }

            ACodigos = false;
        }

        //-----------------------------------------------------------------------------
        // Rotina da tabela dos seriais
        public static void AbreSeriais()
        {
            System.Data.DataColumn[] DataColumns = new System.Data.DataColumn[1];

            // Same layout and key as the codes table, kept in its own DataSet and Seriais.xml, so
            // rows in one table are not visible through the other.
            if (!ASeriais)
            {
                DSeriais = new System.Data.DataSet();
                DSeriais.DataSetName = strProductName;
                DSeriais.Locale = new System.Globalization.CultureInfo("pt-BR");

                TSeriais = DSeriais.Tables.Add("Seriais");
                TSeriais.Columns.Add("Codigo", System.Type.GetType("System.String"));
                TSeriais.Columns.Add("Id", System.Type.GetType("System.String"));

                TSeriais.Columns["Codigo"].DefaultValue = "";
                TSeriais.Columns["Id"].DefaultValue = "";

                DataColumns[0] = TSeriais.Columns["Codigo"];
                TSeriais.PrimaryKey = DataColumns;

                FSeriais = strExecutablePath + "Seriais.xml";
                if (System.IO.File.Exists(FSeriais))
                    DSeriais.ReadXml(FSeriais);
            }
            ASeriais = true;
        }

        //-----------------------------------------------------------------------------
        public static void GravaSeriais()
        {
            // Writes Seriais.xml only when DSeriais has changes.
            if (DSeriais.HasChanges())
                DSeriais.WriteXml(FSeriais);
        }

        //-----------------------------------------------------------------------------
        public static void FechaSeriais()
        {
            // Saves and frees only if the table is open. ASeriais is cleared either way.
            if (ASeriais)
            {
                GravaSeriais();
                TObjectHelper.Free(DSeriais);
            }

            ASeriais = false;
        }

        //-----------------------------------------------------------------------------
        // Rotina do cadastro dos bens
        public static void AbreBens()
        {
            System.Data.DataColumn[] DataColumns = new System.Data.DataColumn[1];

            // Opens the items table from Bens.xml with twelve string columns, keyed on Id. Even
            // Aquisicao and Valor are stored as text.
            if (!ABens)
            {
                DBens = new System.Data.DataSet();
                DBens.DataSetName = strProductName;
                DBens.Locale = new System.Globalization.CultureInfo("pt-BR");

                TBens = DBens.Tables.Add("Bens");
                TBens.Columns.Add("Id", System.Type.GetType("System.String"));
                TBens.Columns.Add("Codigo", System.Type.GetType("System.String"));
                TBens.Columns.Add("Descricao", System.Type.GetType("System.String"));
                TBens.Columns.Add("Fabricante", System.Type.GetType("System.String"));
                TBens.Columns.Add("NumSerie", System.Type.GetType("System.String"));
                TBens.Columns.Add("Localiza", System.Type.GetType("System.String"));
                TBens.Columns.Add("Aquisicao", System.Type.GetType("System.String"));
                TBens.Columns.Add("Valor", System.Type.GetType("System.String"));
                TBens.Columns.Add("Inventario", System.Type.GetType("System.String"));
                TBens.Columns.Add("Situacao", System.Type.GetType("System.String"));
                TBens.Columns.Add("Operador", System.Type.GetType("System.String"));
                TBens.Columns.Add("OK", System.Type.GetType("System.String"));

                // Every column defaults to an empty string, so a new row never holds DBNull in a
                // column that was not set.
                TBens.Columns["Id"].DefaultValue = "";
                TBens.Columns["Codigo"].DefaultValue = "";
                TBens.Columns["Descricao"].DefaultValue = "";
                TBens.Columns["Fabricante"].DefaultValue = "";
                TBens.Columns["NumSerie"].DefaultValue = "";
                TBens.Columns["Localiza"].DefaultValue = "";
                TBens.Columns["Aquisicao"].DefaultValue = "";
                TBens.Columns["Valor"].DefaultValue = "";
                TBens.Columns["Inventario"].DefaultValue = "";
                TBens.Columns["Situacao"].DefaultValue = "";
                TBens.Columns["Operador"].DefaultValue = "";
                TBens.Columns["OK"].DefaultValue = "";

                // Id is the primary key, so Rows.Add with a duplicate Id throws a
                // ConstraintException.
                DataColumns[0] = TBens.Columns["Id"];
                TBens.PrimaryKey = DataColumns;

                FBens = strExecutablePath + "Bens.xml";
                if (System.IO.File.Exists(FBens))
                    DBens.ReadXml(FBens);
            }

            // As in AbreLocalizacoes, the view is built before ABens becomes true, so a first open
            // does not free a stale VBens.
            VisualBens();

            ABens = true;
        }

        //-----------------------------------------------------------------------------
        public static void GravaBens()
        {
            if (DBens.HasChanges())
                DBens.WriteXml(FBens);

            // Refreshes VBens after saving so its sort covers rows added or edited since the last
            // build.
            VisualBens();
        }

        //-----------------------------------------------------------------------------
        public static void FechaBens()
        {
            if (ABens)
            {
                // The save rebuilds VBens while ABens is still true, and that rebuilt view is
                // freed together with the DataSet.
                GravaBens();
                TObjectHelper.Free(DBens);
                TObjectHelper.Free(VBens);
            }

            ABens = false;
        }

        //-----------------------------------------------------------------------------
        public static void VisualBens()
        {
            if (ABens)
                TObjectHelper.Free(VBens);
            VBens = new System.Data.DataView(TBens);
            // Sorted by Descricao, with Id breaking ties between items that share a description.
            VBens.Sort = "Descricao,Id";
        }

        //-----------------------------------------------------------------------------
        // Limpa o serial de busca
        public static void LimpaBens()
        {
            // Clears the search result: fFound becomes false, BemEU becomes -1 for no item, and
            // the three search strings become empty. OperadorEU and LocalEU keep their values.
            fFound = false;
            BemEU = -1;
            IdentEU = "";
            CodigoEU = "";
            SerialEU = "";
        }

        //-----------------------------------------------------------------------------
        // Rotinas do cadastro de parâmetros
        public static void AbreParametros()
        {
            // Opens the single-row parameters table from Parametros.xml and refreshes the AutoKB
            // cache from it.
            if (!AParametros)
            {
                DParametros = new System.Data.DataSet();
                DParametros.DataSetName = strProductName;
                DParametros.Locale = new System.Globalization.CultureInfo("pt-BR");

                TParametros = DParametros.Tables.Add("Parametros");
                TParametros.Columns.Add("AutoKB", System.Type.GetType("System.String"));
                // A boolean default placed in a string column is stored as its text form, which
                // StrToBoolDef reads back as false.
                TParametros.Columns["AutoKB"].DefaultValue = false;

                FParametros = strExecutablePath + "Parametros.xml";
                if (System.IO.File.Exists(FParametros))
                    DParametros.ReadXml(FParametros);
            }
            AParametros = true;

            // Guarantees that row 0 exists, creating and saving a blank one when the file is new
            // or empty.
            if (TParametros.Rows.Count == 0)
            {
                RParametros = TParametros.NewRow();
                TParametros.Rows.Add(RParametros);
                DParametros.WriteXml(FParametros);
            }
            RParametros = TParametros.Rows[0];
            // Any text StrToBoolDef cannot read, including an empty cell, leaves AutoKB false.
            if (RParametros != null)
                AutoKB = SysUtils.StrToBoolDef(RParametros["AutoKB"].ToString(), false, false);
        }

        //-----------------------------------------------------------------------------
        public static void GravaParametros()
        {
            // After saving, AutoKB is reread from the row. An edit to RParametros["AutoKB"]
            // reaches the cached flag only through this call or AbreParametros.
            if (DParametros.HasChanges())
                DParametros.WriteXml(FParametros);
            if (RParametros != null)
                AutoKB = SysUtils.StrToBoolDef(RParametros["AutoKB"].ToString(), false, false);
        }

        //-----------------------------------------------------------------------------
        public static void FechaParametros()
        {
            if (AParametros)
            {
                // Saves, which also refreshes AutoKB, before freeing the DataSet.
                GravaParametros();
                TObjectHelper.Free(DParametros);
            }
            AParametros = false;
        }

        //-----------------------------------------------------------------------------
        // Procura a SITUACAO na lista
        public static int IndiceSituacao(string Chave)
        {
            // Linear search over aSITUACAO that returns the index of Chave, or -1 if absent. For
            // example, BO gives 2 and XX gives -1. The do-while reads aSITUACAO[0] before testing
            // the bound, which works because the array has six entries.
            int Resposta = default;
            int Posicao = default;

            Resposta = -1;
            Posicao = 0;
            do
            {
                if (Borland.Delphi.Units.System.WStrCmp(Chave, aSITUACAO[Posicao]) == 0)
                    Resposta = Posicao;
                Posicao++;
            }
            while (Posicao != aSITUACAO.Length);
            return Resposta;
        }

        //-----------------------------------------------------------------------------
        public static void FechaBaseDados()
        {
            // Closes, and so saves, each open table in a fixed order. Tables that were never
            // opened are skipped.
            if (ALicenca)
                FechaLicenca();
            if (AOperadores)
                FechaOperadores();
            if (ALocalizacoes)
                FechaLocalizacoes();
            if (ACodigos)
                FechaCodigos();
            if (ASeriais)
                FechaSeriais();
            if (ABens)
                FechaBens();
            if (AParametros)
                FechaParametros();
        }

        static UDados()
        {
            // Initializes the Delphi System, SysUtils and UFerramentas units before this class's
            // static fields or methods are used.
            TRuntimeHelpersHelper.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(SysUtils).TypeHandle);
            TRuntimeHelpersHelper.RunClassConstructor(typeof(UFerramentas.Units.UFerramentas).TypeHandle);
        }
    }
}
