// Jobs 3 to 8: saving a shift through btn_Save_Click, each branch against the database.
import { test, before, after } from 'node:test';
import assert from 'node:assert/strict';
import {
    startBrowser, stopBrowser, signIn, openShift, addCompany, addShift, shiftRow, grant, fill, postBack, postSave, db, site,
} from './helpers.mjs';

const details = site + '/src/TA_UI_Master_ShiftDetails.aspx';

before(async () => {
    await startBrowser();
    await grant(1);
    await grant(2);
});
after(stopBrowser);

// An overnight shift whose halves meet at 02:00 AM, so only the break checks decide.
const overnight = {
    txt_ShiftInTime: '10:00 PM', txt_ShiftOuttime: '06:00 AM', txt_FirstHalfStartTime: '10:00 PM',
    txt_FirstHalfEndTime: '02:00 AM', txt_SecondHalfStartTime: '02:00 AM', txt_SecondHalfEndTime: '06:00 AM',
};

// The six break boxes, filled in order.
const breaks = times => Object.fromEntries(['txt_BreakStratTime1', 'txt_BreakEndTime1', 'txt_BreakStartTime2',
    'txt_BreakEndTime2', 'txt_BreakStartTime3', 'txt_BreakEndTime3'].map((field, i) => [field, times[i]]));

// Save as the user does: the client check, the confirmation, the postback, then the "saved"
// alert and the move to the shift list.
async function saveAndLeave(page) {
    await page.click('#btn_Save');
    await page.waitForURL(details);
    assert.ok(page.dialogs.includes('Shift saved successfully'), JSON.stringify(page.dialogs));
}

test('a fixed shift with two breaks saves its halves, breaks, grace and overtime', async () => {
    const id = await addShift(await addCompany());
    const page = await signIn({ EmpAutoID: 42 });
    await openShift(page, id);
    await fill(page, {
        txt_ShiftInTime: '08:00 AM', txt_ShiftOuttime: '05:00 PM', txt_FirstHalfStartTime: '08:00 AM',
        txt_FirstHalfEndTime: '12:00 PM', txt_SecondHalfStartTime: '12:30 PM', txt_SecondHalfEndTime: '05:00 PM',
        txt_BreakStratTime1: '12:00 PM', txt_BreakEndTime1: '12:30 PM', txt_BreakStartTime2: '03:00 PM',
        txt_BreakEndTime2: '03:15 PM', txt_GraceShiftIn: '00:05', txt_GraceShiftOut: '00:10', txt_MinOTtmie: '00:30',
        txt_MaxOTtime: '02:00', txt_OverTimeWorkingDays: '1.5',
    });
    await page.click('#btnCalculateHrs');
    await saveAndLeave(page);
    const row = await shiftRow(id);
    assert.deepEqual([row.shift_starttime, row.shift_endtime, row.shift_secondhalf_starttime, row.shift_breakstarttime2,
        row.shift_breakendtime2, row.shift_graceintime, row.shift_graceouttime, row.shift_mintimeot, row.shift_maxtimeot,
        row.shift_workingday_overtime, row.shift_totalworkinghours, row.shift_secondhalfworkinghours, row.modifiedby],
    ['08:00 AM', '05:00 PM', '12:30 PM', '03:00 PM', '03:15 PM', '00:05', '00:10', '00:30', '02:00', 1.5, '08:15', '04:30', '42']);
    await openShift(page, id);
    assert.equal(await page.inputValue('#txt_BreakEndTime2'), '03:15 PM');
    assert.equal(await page.inputValue('#txt_TotalWorkingHourrs'), '08:15');
});

test('an overnight shift with breaks after or across midnight saves', async () => {
    const id = await addShift(await addCompany());
    const page = await signIn();
    await openShift(page, id);
    await fill(page, {
        txt_ShiftInTime: '10:00 PM', txt_ShiftOuttime: '06:00 AM', txt_FirstHalfStartTime: '10:00 PM',
        txt_FirstHalfEndTime: '02:00 AM', txt_SecondHalfStartTime: '02:30 AM', txt_SecondHalfEndTime: '06:00 AM',
        txt_BreakStratTime1: '02:00 AM', txt_BreakEndTime1: '02:30 AM',
    });
    await page.click('#btnCalculateHrs');
    await saveAndLeave(page);
    const row = await shiftRow(id);
    assert.deepEqual([row.shift_starttime, row.shift_endtime, row.shift_breakstarttime1, row.shift_totalworkinghours],
        ['10:00 PM', '06:00 AM', '02:00 AM', '07:30']);
    // Three breaks: the first or the second across midnight, or midnight between the first two.
    for (const times of [['11:30 PM', '12:30 AM', '01:00 AM', '01:30 AM', '04:00 AM', '04:15 AM'],
        ['10:30 PM', '10:45 PM', '11:30 PM', '12:30 AM', '01:00 AM', '01:15 AM'],
        ['11:00 PM', '11:15 PM', '01:00 AM', '01:30 AM', '03:00 AM', '03:15 AM']]) {
        const other = await addShift(await addCompany());
        await openShift(page, other);
        await fill(page, { ...overnight, ...breaks(times) });
        await page.click('#btnCalculateHrs');
        await saveAndLeave(page);
        assert.equal((await shiftRow(other)).shift_breakendtime3, times[5]);
    }
});

test('the server checks of a fixed shift each alert and save nothing', async () => {
    const company = await addCompany();
    const taken = await addShift(company, { Shift_Name: 'Taken', Shift_ShortName: 'TKN' });
    const id = await addShift(company);
    const before = await shiftRow(id);
    const cases = [
        [{ ddlCompany: '0' }, 'Select a company'],
        [{ txt_TotalWorkingHourrs: '' }, 'Please click Calculate Hours'],
        [{ txt_TotalWorkingHourrs: '24:00' }, 'Total work hours should be less than 24 hours'],
        [{ txt_FirstHalfStartTime: '09:30 AM' }, 'The shift in time should be the first half start time'],
        [{ txt_BreakStratTime1: '', txt_BreakEndTime1: '' }, 'Give a break time from the first half end time'],
        [{ txt_FirstHalfEndTime: '01:30 PM', txt_SecondHalfStartTime: '01:30 PM', txt_BreakStratTime1: '07:00 PM',
            txt_BreakEndTime1: '08:00 PM' }, 'Break timings should be within the shift timings'],
        [{ txt_ShiftInTime: '10:00 PM', txt_ShiftOuttime: '06:00 AM', txt_FirstHalfStartTime: '10:00 PM',
            txt_FirstHalfEndTime: '02:00 AM', txt_SecondHalfStartTime: '02:30 AM', txt_SecondHalfEndTime: '06:00 AM',
            txt_BreakStratTime1: '02:00 AM', txt_BreakEndTime1: '02:30 AM', txt_BreakStartTime2: '01:00 AM',
            txt_BreakEndTime2: '01:15 AM', txt_BreakStartTime3: '04:00 AM', txt_BreakEndTime3: '04:15 AM' },
        'Break start time 2 should be greater than break end time 1'],
        [{ ...overnight, ...breaks(['11:30 PM', '12:30 AM', '12:15 AM', '12:45 AM', '04:00 AM', '04:15 AM']) },
        'Break start time 2 should be greater than break end time 1'],
        [{ ...overnight, ...breaks(['10:30 PM', '10:45 PM', '11:30 PM', '12:30 AM', '12:15 AM', '12:45 AM']) },
        'Break start time 3 should be greater than break end time 2'],
        [{ ...overnight, ...breaks(['11:00 PM', '11:15 PM', '03:00 AM', '03:30 AM', '03:15 AM', '03:45 AM']) },
        'Break start time 3 should be greater than break end time 2'],
        [{ txt_ShiftName: 'Taken' }, 'Shift name already exists'],
        [{ txtShiftShortName: 'TKN' }, 'Shift short name already exists'],
    ];
    for (const [fields, alert] of cases) {
        const page = await signIn();
        await openShift(page, id);
        for (const [field, value] of Object.entries(fields)) {
            await (field === 'ddlCompany' ? page.selectOption('#' + field, value) : page.fill('#' + field, value));
        }
        await postSave(page);
        assert.ok(page.dialogs.some(message => message.startsWith(alert)), alert + ': ' + JSON.stringify(page.dialogs));
        assert.deepEqual(await shiftRow(id), before, alert);
        await page.context().close();
    }
    assert.ok(await shiftRow(taken));
});

test('a flexi shift derives its halves and hours from the window and minimum', async () => {
    const id = await addShift(await addCompany(), { DefaultShift: true, Shift_GraceInTime: '00:10' });
    const page = await signIn();
    await openShift(page, id);
    await page.check('#rbShiftModeFlexi');
    await page.fill('#txt_FlexiMinimumHrs', '8:5');
    await page.check('#rbtnNo');
    await saveAndLeave(page);
    const row = await shiftRow(id);
    assert.deepEqual([row.shift_mode, row.shift_minimumminutes, row.shift_totalworkinghours, row.shift_firsthalf_endtime,
        row.shift_secondhalf_starttime, row.shift_firsthalfworkinghours, row.shift_graceintime, row.shift_breakstarttime1,
        row.defaultshift, row['24HrsShift']], ['Flexi', 485, '08:05', '01:30 PM', '01:30 PM', '04:30', '', '', false, false]);
});

test('the flexi checks on the server each alert and save nothing', async () => {
    const id = await addShift(await addCompany());
    const before = await shiftRow(id);
    const cases = [
        [{ txt_ShiftOuttime: '' }, 'Enter the window start and end of the flexi shift'],
        [{ txt_ShiftInTime: '10:00 PM', txt_ShiftOuttime: '06:00 AM' }, 'The window start should be before the window end'],
        [{ txt_FlexiMinimumHrs: '8.5' }, 'Enter the minimum hours as HH:mm'],
        [{ txt_FlexiMinimumHrs: '09:30' }, 'The minimum hours should not be longer than the shift window (09:00)'],
    ];
    for (const [fields, alert] of cases) {
        const page = await signIn();
        await openShift(page, id);
        await page.check('#rbShiftModeFlexi');
        await fill(page, { txt_FlexiMinimumHrs: '08:00', ...fields });
        await postSave(page);
        assert.ok(page.dialogs.some(message => message.startsWith(alert)), alert + ': ' + JSON.stringify(page.dialogs));
        assert.deepEqual(await shiftRow(id), before, alert);
        await page.context().close();
    }
});

test('a straight shift saves its in and out as both halves, with its minimum and break hours', async () => {
    const id = await addShift(await addCompany());
    const page = await signIn();
    await openShift(page, id);
    await page.check('#ckbStaightShift');
    await fill(page, { txt_MinimumHrs: '07:00', txtboxBreak: '01:00' });
    await page.click('#btnCalculateHrs');
    await saveAndLeave(page);
    const row = await shiftRow(id);
    assert.deepEqual([row.isstraightshift, row.straightpresenttime, row.breakhours, row.shift_firsthalf_starttime,
        row.shift_firsthalf_endtime, row.shift_secondhalf_endtime, row.shift_totalworkinghours],
    [true, '07:00', '01:00', '09:00 AM', '06:00 PM', '06:00 PM', '08:00']);
});

test('a 24 hours shift saves without the half and break checks', async () => {
    const id = await addShift(await addCompany());
    const page = await signIn();
    await openShift(page, id);
    await page.check('#rb24HrsShiftYes');
    // Halves that do not meet the shift ends and a break outside it would be refused otherwise.
    await fill(page, { txt_FirstHalfStartTime: '10:00 AM', txt_BreakStratTime1: '07:00 PM', txt_BreakEndTime1: '07:30 PM' });
    await saveAndLeave(page);
    const row = await shiftRow(id);
    assert.deepEqual([row['24HrsShift'], row.shift_firsthalf_starttime, row.shift_breakstarttime1], [true, '10:00 AM', '07:00 PM']);
});

test('a default shift asks to replace the company default: yes replaces it, no saves it as not default', async () => {
    for (const replace of [true, false]) {
        const company = await addCompany();
        const old = await addShift(company, { DefaultShift: true });
        const id = await addShift(company);
        const page = await signIn({}, message => replace || !message.startsWith('Default Shift Already Defined'));
        await openShift(page, id);
        await page.check('#rbtnYes');
        await page.click('#btn_Save');
        await page.waitForURL(details);
        assert.ok(page.dialogs.includes('Default Shift Already Defined For This Company,Do You want to replace?'));
        assert.deepEqual([(await shiftRow(id)).defaultshift, (await shiftRow(old)).defaultshift], [replace, !replace]);
    }
});

test('a shift with assigned employees asks before its times change; cancel saves nothing and asks again', async () => {
    const id = await addShift(await addCompany());
    await db.query('INSERT INTO EmployeeShift (EmpId, Shift_Id) VALUES (1, $1), (2, $1), (3, $1)', [id]);
    let confirmChange = false;
    const page = await signIn({}, message => confirmChange || !message.startsWith('This shift is assigned'));
    await openShift(page, id);
    await fill(page, { txt_ShiftInTime: '08:00 AM', txt_FirstHalfStartTime: '08:00 AM' });
    await page.click('#btnCalculateHrs');
    await postBack(page, () => page.click('#btn_Save'), 2);
    assert.ok(page.dialogs.some(message => message.startsWith('This shift is assigned to 3 employee(s).')));
    assert.equal((await shiftRow(id)).shift_starttime, '09:00 AM');
    page.dialogs = [];
    confirmChange = true;
    await page.click('#btn_Save');
    await page.waitForURL(details);
    assert.ok(page.dialogs.some(message => message.startsWith('This shift is assigned to 3 employee(s).')));
    assert.equal((await shiftRow(id)).shift_starttime, '08:00 AM');
});

test('for a group other than SuperAdmin a shift in use is locked and keeps its stored mode', async () => {
    const company = await addCompany();
    const id = await addShift(company);
    const page = await signIn({ UserGroupName: 'Supervisor', userGroup_Id: 2, LevelRights: String(company) });
    await openShift(page, id);
    // Employees are assigned while the form is open: the mode chosen on it does not count.
    await db.query('INSERT INTO EmployeeShift (EmpId, Shift_Id) VALUES (1, $1)', [id]);
    await page.check('#rbShiftModeFlexi');
    await page.fill('#txt_FlexiMinimumHrs', '08:00');
    await page.fill('#txt_ShiftName', 'Renamed');
    await saveAndLeave(page);
    const row = await shiftRow(id);
    assert.deepEqual([row.shift_name, row.shift_mode, row.shift_minimumminutes], ['Renamed', 'Fixed', null]);
    await openShift(page, id);
    for (const field of ['ddlCompany', 'txt_ShiftInTime', 'txt_FirstHalfStartTime', 'rbtnYes', 'rbShiftModeFlexi']) {
        assert.ok(await page.isDisabled('#' + field), field);
    }
    assert.ok(await page.isEnabled('#txt_ShiftName'));
});

test('the package decides the category, special overtime and maximum work hours sections', async () => {
    const category = (await db.query("INSERT INTO EmployeeCategory (CategoryName) VALUES ('Drivers') RETURNING CategoryId")).rows[0].categoryid;
    const id = await addShift(await addCompany());
    const page = await signIn({ packageID: '155' });
    await openShift(page, id);
    assert.deepEqual(await Promise.all(['#ddlEmpCatagory', '#txtspecialOTstart1', '#txtMaxShiftWorkHours'].map(s => page.isVisible(s))),
        [true, false, false]);
    await page.selectOption('#ddlEmpCatagory', String(category));
    await saveAndLeave(page);
    assert.equal((await shiftRow(id)).empcategory, category);
    const special = await signIn({ packageID: '156' });
    await openShift(special, id);
    assert.deepEqual(await Promise.all(['#ddlEmpCatagory', '#txtspecialOTstart2', '#txtMaxShiftWorkHours'].map(s => special.isVisible(s))),
        [false, true, false]);
    const full = await signIn({ packageID: '159' });
    await openShift(full, id);
    assert.ok(await full.isVisible('#txtMaxShiftWorkHours'));
});
