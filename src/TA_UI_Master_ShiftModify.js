// Client script of TA_UI_Master_ShiftModify.aspx: keeps the texts that the page hands in, shows
// the straight shift and flexi rows, calculates the working hours and checks the form on Save.

// The page hands the alert texts in on its first load only, so they are kept for the tab's later
// postbacks.
var shiftTexts = JSON.parse(sessionStorage.getItem('ShiftModifyTexts') || '{}');

function keepTexts(name, texts) {
    shiftTexts[name] = texts;
    sessionStorage.setItem('ShiftModifyTexts', JSON.stringify(shiftTexts));
}

function ChMaxLengthh(text) { keepTexts('maxLength250', text); }
function InvalidFun(text) { keepTexts('invalidBreakTime', text); }
function MaxLengthh(text) { keepTexts('maxLength', text); }

// The names of SetAlertMessages' arguments, in their order.
var alertNames = ['SelectCompany', 'ShiftName', 'ShortName', 'ShiftIn', 'ShiftOut', 'FirstHalfStart',
    'FirstHalfEnd', 'SecondHalfStart', 'SecondHalfEnd', 'BreakEnd1', 'BreakStart1', 'BreakEnd2', 'BreakStart2',
    'BreakEnd3', 'BreakStart3', 'CalculateHours', 'ConfirmSave', 'InvalidTime', 'GraceInLimit', 'GraceOutLimit',
    'MinOTLimit', 'MaxOTLimit', 'ValidGraceIn', 'ValidGraceOut', 'ValidMinOT', 'EnterMaxOT', 'MaxOTBelowMin',
    'EnterOTWorkingDays', 'ValidOTWorkingDays', 'EnterMinOT', 'ValidMaxOT'];

function SetAlertMessages() {
    var texts = {};
    for (var i = 0; i < alertNames.length; i++) {
        texts[alertNames[i]] = arguments[i];
    }
    keepTexts('alerts', texts);
}

function byId(id) { return document.getElementById(id); }
function value(id) { return byId(id).value.trim(); }
function show(id, visible) { byId(id).style.display = visible ? '' : 'none'; }
function pad(number) { return (number < 10 ? '0' : '') + number; }

// "HH:mm" of a number of minutes, with a minus sign when it is negative.
function hoursText(minutes) {
    var sign = minutes < 0 ? '-' : '';
    minutes = Math.abs(minutes);
    return sign + pad(Math.floor(minutes / 60)) + ':' + pad(minutes % 60);
}

// Minutes after midnight of a time such as "09:00 AM", "9:00 pm" or "21:00"; NaN for no time.
function timeMinutes(text) {
    var parts = /^(\d{1,2}):([0-5]\d)\s*([AaPp][Mm])?$/.exec(text);
    if (!parts) {
        return NaN;
    }
    var hours = Number(parts[1]);
    if (parts[3]) {
        if (hours < 1 || hours > 12) {
            return NaN;
        }
        hours = hours % 12 + (/p/i.test(parts[3]) ? 12 : 0);
    } else if (hours > 23) {
        return NaN;
    }
    return hours * 60 + Number(parts[2]);
}

// Minutes of a duration written "HH:mm"; NaN otherwise.
function durationMinutes(text) {
    var parts = /^(\d{1,2}):([0-5]\d)$/.exec(text);
    return parts ? Number(parts[1]) * 60 + Number(parts[2]) : NaN;
}

// Minutes from one time to the other, past midnight when the second is before the first.
function timeSpan(startId, endId) {
    return (timeMinutes(value(endId)) - timeMinutes(value(startId)) + 1440) % 1440;
}

var breakIds = [['txt_BreakStratTime1', 'txt_BreakEndTime1'], ['txt_BreakStartTime2', 'txt_BreakEndTime2'],
    ['txt_BreakStartTime3', 'txt_BreakEndTime3']];

// A straight shift has minimum hours and break hours instead of halves and breaks.
function ShowMinimumWorked() {
    var straight = byId('ckbStaightShift').checked;
    show('straightShiftParameters', straight);
    show('divFirstAndSecondSession', !straight);
    show('Div_Break', !straight);
}

var FlexiShift = {
    setText: function (texts) { keepTexts('flexi', texts); },

    // Shows the flexi rows, names shift in and out as the window and marks grace and breaks not
    // applicable while the flexi mode is chosen; the reverse for a fixed shift.
    apply: function () {
        var flexi = byId('rbShiftModeFlexi').checked, texts = shiftTexts.flexi || {};
        show('divFlexiWindowLength', flexi);
        show('divFlexiInfo', flexi);
        byId('lbl_ShiftIn').textContent = flexi ? texts.WindowStart : texts.ShiftIn;
        byId('lbl_ShiftOut').textContent = flexi ? texts.WindowEnd : texts.ShiftOut;
        byId('lbl_FlexiInfo').textContent = texts.Info;
        var ids = ['txt_GraceShiftIn', 'txt_GraceShiftOut'].concat(breakIds[0], breakIds[1], breakIds[2]);
        for (var i = 0; i < ids.length; i++) {
            byId(ids[i]).disabled = flexi;
            byId(ids[i]).placeholder = flexi ? texts.NotApplicable : '';
        }
        FlexiShift.showWindowLength();
    },

    showWindowLength: function () {
        var length = timeMinutes(value('txt_ShiftOuttime')) - timeMinutes(value('txt_ShiftInTime'));
        byId('txt_FlexiWindowLength').value = length > 0 ? hoursText(length) : '';
    },

    // The text of the first flexi check that fails; '' when all pass or the shift is fixed.
    check: function () {
        var texts = shiftTexts.flexi || {};
        if (!byId('rbShiftModeFixed').checked && !byId('rbShiftModeFlexi').checked) {
            return texts.SelectMode;
        }
        if (!byId('rbShiftModeFlexi').checked) {
            return '';
        }
        if (!value('txt_ShiftInTime') || !value('txt_ShiftOuttime')) {
            return texts.WindowRequired;
        }
        var start = timeMinutes(value('txt_ShiftInTime')), end = timeMinutes(value('txt_ShiftOuttime'));
        if (isNaN(start) || isNaN(end)) {
            return texts.InvalidTime;
        }
        if (end <= start) {
            return texts.WindowOrder;
        }
        if (!value('txt_FlexiMinimumHrs')) {
            return texts.MinimumRequired;
        }
        var parts = /^(\d+):(\d+)$/.exec(value('txt_FlexiMinimumHrs'));
        var minimum = parts ? Number(parts[1]) * 60 + Number(parts[2]) : 0;
        if (!parts || Number(parts[2]) > 59 || minimum <= 0 || minimum > 1440) {
            return texts.MinimumFormat;
        }
        if (minimum > end - start) {
            return texts.MinimumExceeds.replace('{0}', hoursText(end - start));
        }
        if (byId('rbtnYes').checked) {
            return texts.NoDefaultShift;
        }
        return byId('rb24HrsShiftYes').checked ? texts.No24HrsShift : '';
    }
};

// Fills the total working hours (the shift less its breaks) and the two halves' work hours.
function CalculateHours() {
    if (isNaN(timeMinutes(value('txt_ShiftInTime'))) || isNaN(timeMinutes(value('txt_ShiftOuttime')))) {
        alert((shiftTexts.alerts || {}).InvalidTime);
        return;
    }
    var total = timeSpan('txt_ShiftInTime', 'txt_ShiftOuttime');
    if (byId('ckbStaightShift').checked) {
        total -= durationMinutes(value('txtboxBreak')) || 0;
    } else {
        for (var i = 0; i < breakIds.length; i++) {
            total -= timeSpan(breakIds[i][0], breakIds[i][1]) || 0;
        }
        var halves = [['txt_FirstHalfStartTime', 'txt_FirstHalfEndTime', 'txtFirstHalfWorkHrs'],
            ['txt_SecondHalfStartTime', 'txt_SecondHalfEndTime', 'txtSecondHalfWorkHrs']];
        for (var j = 0; j < halves.length; j++) {
            var half = timeSpan(halves[j][0], halves[j][1]);
            byId(halves[j][2]).value = isNaN(half) ? '' : hoursText(half);
        }
    }
    byId('txt_TotalWorkingHourrs').value = hoursText(total);
}

// The text of the first check of the form that fails, or ''.
function shiftFormError() {
    var texts = shiftTexts.alerts || {}, flexi = byId('rbShiftModeFlexi').checked;
    var required = [['txt_ShiftName', texts.ShiftName], ['txtShiftShortName', texts.ShortName]];
    if (byId('ddlCompany').value == '0') {
        return texts.SelectCompany;
    }
    for (var i = 0; i < required.length; i++) {
        if (!value(required[i][0])) {
            return required[i][1];
        }
    }
    if (value('txt_ShiftName').length > 50 || value('txtShiftShortName').length > 10) {
        return shiftTexts.maxLength + (value('txt_ShiftName').length > 50 ? ' 50' : ' 10');
    }
    if (byId('txt_ShiftDescription').value.length > 250) {
        return shiftTexts.maxLength250;
    }
    var flexiError = FlexiShift.check();
    if (flexiError || flexi) {
        return flexiError;
    }
    var times = [['txt_ShiftInTime', texts.ShiftIn], ['txt_ShiftOuttime', texts.ShiftOut]];
    if (!byId('ckbStaightShift').checked) {
        times.push(['txt_FirstHalfStartTime', texts.FirstHalfStart], ['txt_FirstHalfEndTime', texts.FirstHalfEnd],
            ['txt_SecondHalfStartTime', texts.SecondHalfStart], ['txt_SecondHalfEndTime', texts.SecondHalfEnd]);
    }
    for (var t = 0; t < times.length; t++) {
        if (!value(times[t][0])) {
            return times[t][1];
        }
        if (isNaN(timeMinutes(value(times[t][0])))) {
            return texts.InvalidTime;
        }
    }
    for (var b = 0; b < breakIds.length; b++) {
        var start = value(breakIds[b][0]), end = value(breakIds[b][1]);
        if (start && !end) {
            return texts['BreakEnd' + (b + 1)];
        }
        if (end && !start) {
            return texts['BreakStart' + (b + 1)];
        }
        if (start && (isNaN(timeMinutes(start)) || isNaN(timeMinutes(end)))) {
            return shiftTexts.invalidBreakTime;
        }
    }
    var total = durationMinutes(value('txt_TotalWorkingHourrs'));
    if (isNaN(total)) {
        return texts.CalculateHours;
    }
    var graces = [['txt_GraceShiftIn', texts.ValidGraceIn, texts.GraceInLimit],
        ['txt_GraceShiftOut', texts.ValidGraceOut, texts.GraceOutLimit]];
    for (var g = 0; g < graces.length; g++) {
        var grace = value(graces[g][0]);
        if (grace && isNaN(durationMinutes(grace))) {
            return graces[g][1];
        }
        if (durationMinutes(grace) >= total) {
            return graces[g][2];
        }
    }
    return overtimeError(texts);
}

function overtimeError(texts) {
    var minimum = value('txt_MinOTtmie'), maximum = value('txt_MaxOTtime'), days = value('txt_OverTimeWorkingDays');
    if (minimum && isNaN(durationMinutes(minimum))) {
        return texts.ValidMinOT;
    }
    if (maximum && isNaN(durationMinutes(maximum))) {
        return texts.ValidMaxOT;
    }
    if (durationMinutes(minimum) >= 1440) {
        return texts.MinOTLimit;
    }
    if (durationMinutes(maximum) >= 1440) {
        return texts.MaxOTLimit;
    }
    if (maximum && !minimum) {
        return texts.EnterMinOT;
    }
    if (minimum && !maximum) {
        return texts.EnterMaxOT;
    }
    if (durationMinutes(maximum) < durationMinutes(minimum)) {
        return texts.MaxOTBelowMin;
    }
    if (minimum && !days) {
        return texts.EnterOTWorkingDays;
    }
    if (days && !(/^\d+(\.\d+)?$/.test(days) && Number(days) <= 24)) {
        return texts.ValidOTWorkingDays;
    }
    return '';
}

// Save: the form's checks, then the confirmation; the server makes its own checks after.
function ValidateShift() {
    var error = shiftFormError();
    if (error) {
        alert(error);
        return false;
    }
    return confirm((shiftTexts.alerts || {}).ConfirmSave);
}

window.addEventListener('load', function () {
    byId('ckbStaightShift').addEventListener('click', ShowMinimumWorked);
    byId('rbShiftModeFixed').addEventListener('click', FlexiShift.apply);
    byId('rbShiftModeFlexi').addEventListener('click', FlexiShift.apply);
    byId('txt_ShiftInTime').addEventListener('change', FlexiShift.showWindowLength);
    byId('txt_ShiftOuttime').addEventListener('change', FlexiShift.showWindowLength);
    ShowMinimumWorked();
    FlexiShift.apply();
});
