<%@ Page Language="C#" AutoEventWireup="true" Inherits="Masters_TA_UI_Master_ShiftModify" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Modify Shift</title>
    <script type="text/javascript" src="TA_UI_Master_ShiftModify.js"></script>
</head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:SiteMapPath ID="site" runat="server" />
    <h2><asp:Label ID="lbl_ShiftTiming" runat="server" /></h2>
    <asp:Label ID="lbl_IndicatesMandatoryFields" runat="server" />
    <asp:HiddenField ID="Hidden1" runat="server" />
    <asp:HiddenField ID="DefaultShiftCount" runat="server" />
    <asp:HiddenField ID="AssignedEmployeeConfirm" runat="server" />

    <fieldset>
        <legend><asp:Label ID="lbl_General" runat="server" /></legend>
        <table>
            <tr>
                <td><asp:Label ID="lblCompany" runat="server" AssociatedControlID="ddlCompany" /> *</td>
                <td><asp:DropDownList ID="ddlCompany" runat="server" AppendDataBoundItems="true">
                    <asp:ListItem Value="0" /></asp:DropDownList></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblDefaultShift" runat="server" /></td>
                <td><asp:RadioButton ID="rbtnYes" runat="server" GroupName="DefaultShift" />
                    <asp:RadioButton ID="rbtnNo" runat="server" GroupName="DefaultShift" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lblStraightShift" runat="server" /></td>
                <td><asp:CheckBox ID="ckbStaightShift" runat="server" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lbl24HrsShift" runat="server" /></td>
                <td><asp:RadioButton ID="rb24HrsShiftYes" runat="server" GroupName="Shift24Hrs" />
                    <asp:RadioButton ID="rb24HrsShiftNo" runat="server" GroupName="Shift24Hrs" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lbl_ShiftName" runat="server" AssociatedControlID="txt_ShiftName" /> *</td>
                <td><asp:TextBox ID="txt_ShiftName" runat="server" MaxLength="50" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lbl_ShiftShortName" runat="server" AssociatedControlID="txtShiftShortName" /> *</td>
                <td><asp:TextBox ID="txtShiftShortName" runat="server" MaxLength="10" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lbl_ShiftDescription" runat="server" AssociatedControlID="txt_ShiftDescription" /></td>
                <td><asp:TextBox ID="txt_ShiftDescription" runat="server" TextMode="MultiLine" /></td>
            </tr>
        </table>
        <div id="lblshiftType" runat="server"><asp:Label ID="lblService" runat="server" /></div>
        <div id="lblshiftType1" runat="server">
            <asp:RadioButton ID="rbFreeScan" runat="server" GroupName="ShiftType" />
            <asp:RadioButton ID="rbFunctionKey" runat="server" GroupName="ShiftType" />
        </div>
        <div>
            <asp:Label ID="lbl_ShiftMode" runat="server" />
            <asp:RadioButton ID="rbShiftModeFixed" runat="server" GroupName="ShiftMode" />
            <asp:RadioButton ID="rbShiftModeFlexi" runat="server" GroupName="ShiftMode" />
        </div>
        <div id="straightShiftParameters" runat="server">
            <asp:Label ID="lbl_AttendancePresentMinHrs" runat="server" AssociatedControlID="txt_MinimumHrs" />
            <asp:TextBox ID="txt_MinimumHrs" runat="server" MaxLength="5" />
            <asp:Label ID="lblBreakHours" runat="server" AssociatedControlID="txtboxBreak" />
            <asp:TextBox ID="txtboxBreak" runat="server" MaxLength="5" />
        </div>
        <div id="divNordanixShifts" runat="server">
            <asp:Label ID="lblEmpCategory" runat="server" AssociatedControlID="ddlEmpCatagory" />
            <asp:DropDownList ID="ddlEmpCatagory" runat="server" AppendDataBoundItems="true">
                <asp:ListItem Value="0" /></asp:DropDownList>
        </div>
    </fieldset>

    <fieldset>
        <legend><asp:Label ID="lbl_ShiftTimings" runat="server" /></legend>
        <table>
            <tr>
                <td><asp:Label ID="lbl_ShiftIn" runat="server" AssociatedControlID="txt_ShiftInTime" /> *</td>
                <td><asp:TextBox ID="txt_ShiftInTime" runat="server" MaxLength="8" /></td>
                <td><asp:Label ID="lbl_ShiftOut" runat="server" AssociatedControlID="txt_ShiftOuttime" /> *</td>
                <td><asp:TextBox ID="txt_ShiftOuttime" runat="server" MaxLength="8" /></td>
            </tr>
        </table>
        <div id="divFlexiWindowLength" runat="server">
            <asp:Label ID="lbl_FlexiMinimumHrs" runat="server" AssociatedControlID="txt_FlexiMinimumHrs" /> *
            <asp:TextBox ID="txt_FlexiMinimumHrs" runat="server" MaxLength="5" />
            <asp:Label ID="lbl_FlexiMinimumHrsSuffix" runat="server" />
            <asp:Label ID="lbl_FlexiWindowLength" runat="server" AssociatedControlID="txt_FlexiWindowLength" />
            <asp:TextBox ID="txt_FlexiWindowLength" runat="server" ReadOnly="true" />
            <asp:Label ID="lbl_FlexiWindowLengthSuffix" runat="server" />
        </div>
        <div id="divFlexiInfo" runat="server"><asp:Label ID="lbl_FlexiInfo" runat="server" /></div>
        <table>
            <tr>
                <td><asp:Label ID="lbl_GraceShiftIn" runat="server" AssociatedControlID="txt_GraceShiftIn" /></td>
                <td><asp:TextBox ID="txt_GraceShiftIn" runat="server" MaxLength="5" /></td>
                <td><asp:Label ID="lbl_GraceShiftOut" runat="server" AssociatedControlID="txt_GraceShiftOut" /></td>
                <td><asp:TextBox ID="txt_GraceShiftOut" runat="server" MaxLength="5" /></td>
            </tr>
        </table>
        <div id="divFirstAndSecondSession" runat="server">
            <table>
                <tr>
                    <td><asp:Label ID="lbl_FirstHalfStartTime" runat="server" AssociatedControlID="txt_FirstHalfStartTime" /> *</td>
                    <td><asp:TextBox ID="txt_FirstHalfStartTime" runat="server" MaxLength="8" /></td>
                    <td><asp:Label ID="lbl_FirstHalfEndTime" runat="server" AssociatedControlID="txt_FirstHalfEndTime" /> *</td>
                    <td><asp:TextBox ID="txt_FirstHalfEndTime" runat="server" MaxLength="8" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lbl_SecondHalfStartTime" runat="server" AssociatedControlID="txt_SecondHalfStartTime" /> *</td>
                    <td><asp:TextBox ID="txt_SecondHalfStartTime" runat="server" MaxLength="8" /></td>
                    <td><asp:Label ID="lbl_SecondHalfEndTime" runat="server" AssociatedControlID="txt_SecondHalfEndTime" /> *</td>
                    <td><asp:TextBox ID="txt_SecondHalfEndTime" runat="server" MaxLength="8" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lblFirstHalfWorkHrs" runat="server" AssociatedControlID="txtFirstHalfWorkHrs" /></td>
                    <td><asp:TextBox ID="txtFirstHalfWorkHrs" runat="server" MaxLength="5" /> <asp:Label ID="Label1" runat="server" /></td>
                    <td><asp:Label ID="lblSecondHalfWorkHrs" runat="server" AssociatedControlID="txtSecondHalfWorkHrs" /></td>
                    <td><asp:TextBox ID="txtSecondHalfWorkHrs" runat="server" MaxLength="5" /> <asp:Label ID="Label2" runat="server" /></td>
                </tr>
            </table>
        </div>
        <div id="Div_Break" runat="server">
            <asp:Label ID="lbl_BreakTimings" runat="server" />
            <table>
                <tr>
                    <td><asp:Label ID="lbl_StartTime1" runat="server" AssociatedControlID="txt_BreakStratTime1" /></td>
                    <td><asp:TextBox ID="txt_BreakStratTime1" runat="server" MaxLength="8" /></td>
                    <td><asp:Label ID="lbl_EndTime1" runat="server" AssociatedControlID="txt_BreakEndTime1" /></td>
                    <td><asp:TextBox ID="txt_BreakEndTime1" runat="server" MaxLength="8" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lbl_StartTime2" runat="server" AssociatedControlID="txt_BreakStartTime2" /></td>
                    <td><asp:TextBox ID="txt_BreakStartTime2" runat="server" MaxLength="8" /></td>
                    <td><asp:Label ID="lbl_EndTime2" runat="server" AssociatedControlID="txt_BreakEndTime2" /></td>
                    <td><asp:TextBox ID="txt_BreakEndTime2" runat="server" MaxLength="8" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lbl_StartTime3" runat="server" AssociatedControlID="txt_BreakStartTime3" /></td>
                    <td><asp:TextBox ID="txt_BreakStartTime3" runat="server" MaxLength="8" /></td>
                    <td><asp:Label ID="lbl_EndTime3" runat="server" AssociatedControlID="txt_BreakEndTime3" /></td>
                    <td><asp:TextBox ID="txt_BreakEndTime3" runat="server" MaxLength="8" /></td>
                </tr>
            </table>
        </div>
    </fieldset>

    <fieldset>
        <legend><asp:Label ID="lbl_OverTime" runat="server" /></legend>
        <asp:Label ID="lblSpecialOvertime" runat="server" />
        <div id="divspOT1" runat="server">
            <asp:TextBox ID="txtspecialOTstart1" runat="server" MaxLength="5" /> <asp:Label ID="Label4" runat="server" />
        </div>
        <div id="divspOT2" runat="server">
            <asp:Label ID="Label3" runat="server" />
            <asp:TextBox ID="txtspecialOTstart2" runat="server" MaxLength="5" /> <asp:Label ID="Label5" runat="server" />
        </div>
        <table>
            <tr>
                <td><asp:Label ID="lbl_MinimumExtraTimeforOT" runat="server" AssociatedControlID="txt_MinOTtmie" /></td>
                <td><asp:TextBox ID="txt_MinOTtmie" runat="server" MaxLength="5" /></td>
                <td><asp:Label ID="lbl_MaximumExtraTimeforOT" runat="server" AssociatedControlID="txt_MaxOTtime" /></td>
                <td><asp:TextBox ID="txt_MaxOTtime" runat="server" MaxLength="5" /></td>
            </tr>
            <tr>
                <td><asp:Label ID="lbl_OvertimeOnWorkingDays" runat="server" AssociatedControlID="txt_OverTimeWorkingDays" /></td>
                <td><asp:TextBox ID="txt_OverTimeWorkingDays" runat="server" MaxLength="5" />
                    <asp:RangeValidator ID="RngOverTimeWorkingDays" runat="server" ControlToValidate="txt_OverTimeWorkingDays"
                        Type="Double" MinimumValue="0" MaximumValue="24" Display="Dynamic" Text="*" /></td>
            </tr>
        </table>
    </fieldset>

    <p>
        <asp:Label ID="lbl_TotalWorkingHours" runat="server" AssociatedControlID="txt_TotalWorkingHourrs" /> *
        <asp:TextBox ID="txt_TotalWorkingHourrs" runat="server" MaxLength="5" />
        <asp:Label ID="lbl_hrs3" runat="server" />
        <asp:LinkButton ID="btnCalculateHrs" runat="server" OnClientClick="CalculateHours(); return false;" />
    </p>
    <p>
        <asp:Label ID="lbl_MaxShiftWorkHours" runat="server" AssociatedControlID="txtMaxShiftWorkHours" />
        <asp:TextBox ID="txtMaxShiftWorkHours" runat="server" MaxLength="5" />
    </p>
    <p>
        <asp:LinkButton ID="btn_Save" runat="server" OnClick="btn_Save_Click" OnClientClick="return ValidateShift();" />
        <asp:LinkButton ID="btn_Cancel" runat="server" OnClick="btn_Cancel_Click" CausesValidation="false" />
    </p>
</form>
</body>
</html>
